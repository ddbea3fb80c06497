/*
 * For a given type, builds lookup tables from attributes on the public methods of a state machine
 * and runs those methods by reflection. ReadAttributes fills four tables: enter and exit handlers
 * per state, transitions per state and trigger, and verbs per state and verb. Trigger runs exit,
 * state change, transition method and enter in that order, and uses the row keyed by the Any state
 * when the current state has no match. ExecuteVerb uses the same fallback, and SetState jumps to a
 * state without a transition method.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

#region state machine reflection
public class StateMachineReflection {
	private System.Type typeInfo = null;
	private Dictionary<AdventureState, MethodInfo> enterStateMethods = null;
	private Dictionary<AdventureState, MethodInfo> exitStateMethods  = null;
	private Dictionary<AdventureState, Dictionary<AdventureVerb, MethodInfo>> verbs = null;
	private Dictionary<AdventureState, Dictionary<AdventureTrigger, StateMethodInfo>> transitions = null;

	public StateMachineReflection(Type type) {		
		typeInfo = type;
		ReadAttributes();
	}

	private void LogVerbs() {
	}

	/// <summary>
	/// Key under which transitions and verbs apply in any current state; it is consulted only after
	/// the lookup for the current state fails.
	/// </summary>
	public static AdventureState anyState = AdventureState.Any;
	
	/// <summary>
	/// The exit handler runs with Destination already set to the new state and Trigger None; there
	/// is no cancel check here, and NoNeedForExit skips the exit call entirely. Handlers get one
	/// StateEventArgs argument, so StateAttribute methods used here must take exactly that.
	/// </summary>
	public void SetState(StateMachine instance, AdventureState state, bool NoNeedForExit) {
		MethodInfo methodInfo;
		
		StateEventArgs stateEventArgs = new StateEventArgs(instance.CurrentState, AdventureTrigger.None, state, StateMode.Exit);
		
		// when the exit method is being run, the currentState is still = source
		if( !NoNeedForExit ) {
			if( exitStateMethods.TryGetValue(instance.CurrentState, out methodInfo) && methodInfo != null ) {
				methodInfo.Invoke(instance, new object[] { stateEventArgs });
			}
		}
		
		// Set before the enter handler so that the handler already sees the new state.
		instance.CurrentState = state;
		
		if( enterStateMethods.TryGetValue(state, out methodInfo) && methodInfo != null ) {
			stateEventArgs.Mode = StateMode.Enter;
			methodInfo.Invoke(instance, new object[] { stateEventArgs });
		}
	}
	
	public void Trigger(StateMachine instance, AdventureTrigger trigger)
	{
		AdventureState source = instance.CurrentState;
		
		MethodInfo methodInfo;
		
		// True means no state-specific transition has matched yet; it turns false once one does,
		// so the Any block below runs only when the current state has no entry for this trigger.
		bool transitionFound = true;
		
		Dictionary<AdventureTrigger, StateMethodInfo> trig;
      	StateMethodInfo smi;
		
		if( transitions.TryGetValue(source, out trig) && trig.TryGetValue(trigger, out smi) ) {
			transitionFound = false;
			
			StateEventArgs seaRef = null;
			object[] objRef = null;
			
			// Arguments exist only when the transition method takes StateEventArgs; otherwise
			// objRef stays null and the exit and enter handlers get the same null array, so they
			// must share the transition method's signature or Invoke throws.
			if( smi.RequireArgs ) {
				seaRef = new StateEventArgs(source, trigger, smi.State, StateMode.Exit);
				objRef = new object[] { seaRef };
			}
			
			if( exitStateMethods.TryGetValue(source, out methodInfo) ) {
				if( Debugger.StateMachineDebugger )
					Debug.Log("Exit [" + (instance as BaseAdventureItem).Item.ToString() + "] " + instance.CurrentState + "->" + trigger.ToString() + "invoke " + methodInfo.Name);
				
				methodInfo.Invoke(instance, objRef);
				
				// Cancelling works only when arguments exist and only in the exit step; returning
				// here leaves CurrentState at the source.
				if( objRef != null && seaRef.Canceled ) {
					if( Debugger.StateMachineDebugger )
						Debug.Log("Transition cancelled");
					
					return;
				}
			}

			if( Debugger.StateMachineDebugger )
				Debug.Log("Trans [" + (instance as BaseAdventureItem).Item.ToString() + "] " + instance.CurrentState + "->" + trigger.ToString() + "->" + smi.State.ToString() + ", invoke: " + smi.Method.Name);
				
			// The state changes before the transition method runs, so inside that method
			// CurrentState is already the destination while Mode reads Inbetween.
			instance.CurrentState = smi.State;
			
			if( seaRef != null ) {
				seaRef.Mode = StateMode.Inbetween;
			}

			smi.Method.Invoke(instance, objRef);

			if( enterStateMethods.TryGetValue(smi.State, out methodInfo) ) {
				if( seaRef != null ) {
					seaRef.Mode = StateMode.Enter;
				}
				
				if( Debugger.StateMachineDebugger )
					Debug.Log("Enter, invoke: " + smi.Method.Name);

				methodInfo.Invoke(instance, objRef);
			}
		}
		
		// check for ANY state machines
		StateMethodInfo anySmi;
		
		// Fallback example: current state X has no entry for trigger T, but Any maps T to Y; X's
		// exit handler runs, CurrentState becomes Y, the Any method runs, and Y's enter handler
		// follows.
		if( transitionFound && transitions.TryGetValue(anyState, out trig) && trig.TryGetValue(trigger, out anySmi) ) {
			StateEventArgs seaRef = null;
			object[] objRef = null;
			
			if( anySmi.RequireArgs ) {
				seaRef = new StateEventArgs(source, trigger, anySmi.State, StateMode.Exit);
				objRef = new object[] { seaRef };
			}
			
			if( exitStateMethods.TryGetValue(source, out methodInfo) ) {
				if( Debugger.StateMachineDebugger )
					Debug.Log("Any exit [" + (instance as BaseAdventureItem).Item.ToString() + "] " + instance.CurrentState + "->" + trigger.ToString() + "invoke " + methodInfo.Name);
				
				methodInfo.Invoke(instance, objRef);
				
				if( objRef != null && seaRef.Canceled ) {
					return;
				}
			}
			if( Debugger.StateMachineDebugger )
				Debug.Log("Any trans [" + (instance as BaseAdventureItem).Item.ToString() + "] " + instance.CurrentState + "->" + trigger.ToString() + "->" + anySmi.State.ToString() + ", invoke: " + anySmi.Method.Name);
			
			instance.CurrentState = anySmi.State;
			
			if( seaRef != null ) {
				seaRef.Mode = StateMode.Inbetween;
			}
			
			anySmi.Method.Invoke(instance, objRef);

			if( enterStateMethods.TryGetValue(anySmi.State, out methodInfo) ) {
				if( seaRef != null ) {
					seaRef.Mode = StateMode.Enter;
				}
				
				if( Debugger.StateMachineDebugger )
					Debug.Log("Any enter, invoke: " + anySmi.Method.Name);
				
				methodInfo.Invoke(instance, objRef);
			}
		}
	}
	
	/// <summary>
	/// Returns true when a handler was found and invoked, and false when neither the current state
	/// nor Any defines the verb. The caller's parameters go straight to Invoke, and a current-state
	/// handler suppresses the Any one.
	/// </summary>
	public bool ExecuteVerb(StateMachine instance, AdventureVerb verb, object[] parameters) {
		bool ret = false;
		
		Dictionary<AdventureVerb, MethodInfo> trig;
		bool stateVerbFound = false;
		MethodInfo methodInfo;

		if( verbs.TryGetValue(instance.CurrentState, out trig) && trig.TryGetValue(verb, out methodInfo) ) {
			ret = true;
			stateVerbFound = true;
			if( Debugger.StateMachineDebugger )
				Debug.Log((instance as BaseAdventureItem).Item.ToString() + ": " + instance.CurrentState + ", " + verb.ToString() + ", " + methodInfo.Name);
			
			methodInfo.Invoke(instance, parameters);
		}
			
		// check for ANY verbs
		MethodInfo anyMethodInfo;
		
		if( !stateVerbFound && verbs.TryGetValue(anyState, out trig) && trig.TryGetValue(verb, out anyMethodInfo) ) {
			ret = true;
			if( Debugger.StateMachineDebugger )
				Debug.Log((instance as BaseAdventureItem).Item.ToString() + ": " + instance.CurrentState + ", " + verb.ToString() + ", " + anyMethodInfo.Name);
			
			anyMethodInfo.Invoke(instance, parameters);
		}
		
		return ret;
	}

  	/// <summary>
  	/// Replaces all four tables on each call. GetMembers() returns only public members, so
  	/// non-public tagged methods are ignored; inherited attributes count because inherit is true.
  	/// </summary>
  	public void ReadAttributes() {
		enterStateMethods = new Dictionary<AdventureState, MethodInfo>();
		exitStateMethods = new Dictionary<AdventureState, MethodInfo>();
		transitions = new Dictionary<AdventureState, Dictionary<AdventureTrigger, StateMethodInfo>>();
		verbs = new Dictionary<AdventureState, Dictionary<AdventureVerb, MethodInfo>>();
		
		object[] attributes = null;
		MemberInfo[] members = typeInfo.GetMembers();

		// read attributes that describe trigger methods
		for (int memberIndex = 0; memberIndex < members.Length; memberIndex++)
		{
			// state
			if ((attributes = members[memberIndex].GetCustomAttributes(typeof(StateAttribute), true)).Length > 0)
			{
				for (int attributeIndex = 0; attributeIndex < attributes.Length; attributeIndex++)
				{
					StateAttribute sa = attributes[attributeIndex] as StateAttribute;
					
					if( sa.StateType == StateMode.Enter ) {
						// Add throws if two methods claim enter, or two claim exit, for the same
						// state.
						enterStateMethods.Add(sa.State, members[memberIndex] as MethodInfo);
					}
					else {
						exitStateMethods.Add(sa.State, members[memberIndex] as MethodInfo);
					}
				}
			}
			
			// triggers
			if ((attributes = members[memberIndex].GetCustomAttributes(typeof(TriggerAttribute), true)).Length > 0)
			{
				for (int attributeIndex = 0; attributeIndex < attributes.Length; attributeIndex++)
				{
					TriggerAttribute ta = attributes[attributeIndex] as TriggerAttribute; 

					Dictionary<AdventureTrigger, StateMethodInfo> sublist;
					
					if( !transitions.TryGetValue(ta.State, out sublist) ) {
						sublist = new Dictionary<AdventureTrigger, StateMethodInfo>();
						transitions.Add(ta.State, sublist);
					}
					
					// A second method for the same state and trigger makes Add throw, and
					// StateMethodInfo throws if the method's parameters don't fit.
					sublist.Add(ta.Trigger, new StateMethodInfo(members[memberIndex] as MethodInfo, ta.DestinationState));
				}
			}
			
			// verbs
			if ((attributes = members[memberIndex].GetCustomAttributes(typeof(VerbAttribute), true)).Length > 0)
			{
				for (int attributeIndex = 0; attributeIndex < attributes.Length; attributeIndex++)
				{
					VerbAttribute va = attributes[attributeIndex] as VerbAttribute; 

					Dictionary<AdventureVerb, MethodInfo> sublist;
					
					if( !verbs.TryGetValue(va.State, out sublist) ) {
						sublist = new Dictionary<AdventureVerb, MethodInfo>();
						verbs.Add(va.State, sublist);
					}
					
					// The same rule holds for verbs: one method per state and verb pair.
					sublist.Add(va.Verb, members[memberIndex] as MethodInfo);
				}
			}
		}
	}
	
	/// <summary>
	/// Adds a transition at run time; if an entry for the same source and trigger already exists,
	/// it is kept and the new method is ignored.
	/// </summary>
	public void AddTransition(AdventureState sourceState, AdventureTrigger trigger, AdventureState destinationState, MethodInfo method) {
		Dictionary<AdventureTrigger, StateMethodInfo> sublist;
		if( !transitions.TryGetValue(sourceState, out sublist) ) {
			sublist = new Dictionary<AdventureTrigger, StateMethodInfo>();
			transitions.Add(sourceState, sublist);
		}
		
		StateMethodInfo smi = null;
		if( !sublist.TryGetValue(trigger, out smi) ) {
			sublist.Add(trigger, new StateMethodInfo(method, destinationState));
		}
	}
	
	public void RemoveTransition(AdventureState source, AdventureTrigger trigger, AdventureState destination) {
	}
}
#endregion

#region state method info
/// <summary>
/// Transition entry holding the method to invoke, its destination state, and whether the method
/// takes StateEventArgs.
/// </summary>
public class StateMethodInfo {
	public MethodInfo Method;
	public AdventureState State;
	public bool RequireArgs;
	
	public StateMethodInfo(MethodInfo method, AdventureState state) {
		Update(method, state);
	}
	
	/// <summary>
	/// Checks the signature when the entry is built: (StateEventArgs) sets RequireArgs, () clears
	/// it, and anything else, such as (int) or two parameters, throws.
	/// </summary>
	public void Update(MethodInfo method, AdventureState state) {
		Method = method;
		State = state;
		
		ParameterInfo[] pi = Method.GetParameters();
		
		if( pi.Length == 1 && pi[0].ParameterType == typeof(StateEventArgs) ) {
			RequireArgs = true;
		}
		else if( pi.Length == 0 ) {
			RequireArgs = false;
		}
		else {
			throw new Exception("Wrong function prototype " + method.Name);
		} 
	}
}
#endregion
