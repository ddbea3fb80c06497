/*
 * Marks a method as the handler for a verb in a given state; it can be repeated, and
 * ReadAttributes puts each one in ExecuteVerb's table.
 */
using System;
using UnityEngine;

[Serializable, AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
public class VerbAttribute : Attribute {
	AdventureVerb verb;
	AdventureState state;

	public VerbAttribute(AdventureVerb verb, AdventureState state) {
		this.verb = verb;
		this.state = state;
	}

	public AdventureVerb Verb {
		get { return verb; }
	}

	public AdventureState State {
		get { return state; }
	}
}
