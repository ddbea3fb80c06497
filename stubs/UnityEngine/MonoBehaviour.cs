// Stand-in for the Unity engine's MonoBehaviour (the engine is not here): the base of the game's
// scripts, with Invoke/InvokeRepeating and coroutines; the frame loop (Engine) calls their Awake,
// OnEnable, Start, Update, LateUpdate, OnDisable and OnDestroy.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class MonoBehaviour : Behaviour {
		internal List<Coroutine> coroutines = new List<Coroutine>();
		internal List<Invocation> invocations = new List<Invocation>();
		public bool useGUILayout = true;

		internal override void ResetForCopy() {
			base.ResetForCopy();
			coroutines = new List<Coroutine>();
			invocations = new List<Invocation>();
		}

		public static void print(object message) { Debug.Log(message); }

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0f); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			invocations.Add(new Invocation { method = methodName, at = Time.time + time, repeat = repeatRate });
		}
		public void CancelInvoke() { invocations.Clear(); }
		public void CancelInvoke(string methodName) { invocations.RemoveAll(i => i.method == methodName); }
		public bool IsInvoking() { return invocations.Count > 0; }
		public bool IsInvoking(string methodName) { return invocations.Exists(i => i.method == methodName); }

		public Coroutine StartCoroutine(IEnumerator routine) { return StartCoroutine(routine, null); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value) {
			IEnumerator routine = Engine.Invoke(this, methodName, value) as IEnumerator;
			return routine == null ? null : StartCoroutine(routine, methodName);
		}
		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
		Coroutine StartCoroutine(IEnumerator routine, string methodName) {
			Coroutine c = new Coroutine(routine, methodName);
			coroutines.Add(c);
			c.Step();
			if (c.done) coroutines.Remove(c);
			return c;
		}
		public void StopCoroutine(string methodName) { Stop(c => c.methodName == methodName); }
		public void StopCoroutine(IEnumerator routine) { Stop(c => c.Runs(routine)); }
		public void StopCoroutine(Coroutine routine) { Stop(c => c == routine); }
		public void StopAllCoroutines() { Stop(c => true); }
		void Stop(Predicate<Coroutine> which) {
			foreach (Coroutine c in coroutines.FindAll(which)) c.done = true;
			coroutines.RemoveAll(which);
		}

		// One frame of this script's invocations and coroutines.
		internal void RunTimers() {
			foreach (Invocation i in invocations.ToArray()) {
				if (i.at > Time.time + 1e-4f || !invocations.Contains(i)) continue;
				if (i.repeat > 0f) i.at += i.repeat; else invocations.Remove(i);
				Engine.Invoke(this, i.method, null);
				if (destroyed) return;
			}
			foreach (Coroutine c in coroutines.ToArray()) {
				if (!c.done) c.Step();
				if (destroyed) return;
			}
			coroutines.RemoveAll(c => c.done);
		}
	}

	internal class Invocation {
		public string method;
		public float at, repeat;
	}
}
