/*
 * Marks a method as the transition for a trigger fired in a source state and names the
 * destination; it can be repeated, and ReadAttributes stores each one, with AdventureState.Any as
 * a fallback source.
 */
using System;
using UnityEngine;

[Serializable, AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
public class TriggerAttribute : Attribute {
	AdventureTrigger trigger;
	AdventureState state;
	AdventureState destinationState;

	public TriggerAttribute(AdventureState state, AdventureTrigger trigger, AdventureState destinationState) {
		this.trigger = trigger;
		this.state = state;
		this.destinationState = destinationState;
	}

	public AdventureTrigger Trigger {
		get { return trigger; }
	}

	public AdventureState State {
		get { return state; }
	}
	
	public AdventureState DestinationState {
		get { return destinationState; }
	}
}
