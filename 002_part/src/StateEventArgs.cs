/*
 * Event data handed to state handlers; Trigger reuses one instance for a whole transition, moving
 * Mode from Exit to Inbetween to Enter.
 */
using System;
using UnityEngine;

#region StateEventArgs
public class StateEventArgs : EventArgs
{
	public AdventureState Source;
	public AdventureTrigger Trigger;
	public AdventureState Destination;
	public StateMode Mode;
	
    public object Return;
    /// <summary>
    /// Trigger checks this only after the exit handler returns; true there aborts before
    /// CurrentState changes.
    /// </summary>
    public bool Canceled;
	
	public StateEventArgs(AdventureState source, AdventureTrigger trigger, AdventureState destination, StateMode mode) {
		Source = source;
		Trigger = trigger;
		Destination = destination;
		Mode = mode;
        Return = null;
        Canceled = false;
	}

	public override string ToString() {
		return "[ " + Source + " - " + Trigger + " - " + Destination + " ] \t( " + Mode + " )\t[ ret: " + Return + " ]";
	}
}
#endregion
