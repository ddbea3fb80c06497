/*
 * Attributes that tag state-machine members: one stores a start state on a field or property, and
 * the other marks a method as a state's enter or exit handler.
 */
using System;
using UnityEngine;

[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
public class ElementStateAttribute : Attribute {
	AdventureState startState;
	public ElementStateAttribute(AdventureState startState) {
		this.startState=startState;
	}
	public AdventureState StartState {
		get {return startState;}
		set {startState=value;}
	}
}

/// <summary>
/// ReadAttributes puts a method with mode Enter in the enter table and any other mode in the exit
/// table; two methods with the same state and mode make Dictionary.Add throw.
/// </summary>
[Serializable, AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
public class StateAttribute : Attribute {
	AdventureState state;
	StateMode stateType;

	public StateAttribute(AdventureState state, StateMode stateType) {
		this.state = state;
		this.stateType = stateType;
	}

	public AdventureState State {
		get { return state; }
	}

	public StateMode StateType {
		get { return stateType; }
	}
}
