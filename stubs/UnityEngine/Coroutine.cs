// Stand-in for the Unity engine's coroutines (the engine is not here): a coroutine steps once a frame,
// waits out WaitForSeconds in game time, runs a nested enumerator to its end, and waits for another
// coroutine that it yields. An exception thrown inside it is logged and ends that coroutine only.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class YieldInstruction {}

	public sealed class WaitForSeconds : YieldInstruction {
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public sealed class WaitForFixedUpdate : YieldInstruction {}
	public sealed class WaitForEndOfFrame : YieldInstruction {}

	public sealed class Coroutine : YieldInstruction {
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal readonly string methodName;
		internal bool done;
		float waitUntil = float.MinValue;
		Coroutine waitFor;
		int lastFrame = -1;

		internal Coroutine(IEnumerator routine, string methodName) {
			stack.Push(routine);
			this.methodName = methodName;
		}
		internal bool Runs(IEnumerator routine) { return stack.Contains(routine); }

		internal void Step() {
			if (done || lastFrame == Time.frameCount) return;
			if (Time.time + 1e-4f < waitUntil) return;
			if (waitFor != null && !waitFor.done) return;
			lastFrame = Time.frameCount;
			waitFor = null;
			while (stack.Count > 0) {
				IEnumerator top = stack.Peek();
				bool more;
				try { more = top.MoveNext(); } catch (Exception e) { Application.Report(e, LogType.Exception); break; }
				if (!more) { stack.Pop(); continue; }
				object current = top.Current;
				if (current is IEnumerator) { stack.Push((IEnumerator)current); continue; }
				if (current is WaitForSeconds) waitUntil = Time.time + ((WaitForSeconds)current).seconds;
				else if (current is Coroutine) waitFor = (Coroutine)current;
				return;
			}
			done = true;
		}
	}
}
