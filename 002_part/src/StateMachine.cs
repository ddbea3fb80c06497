/*
 * Base class whose state lives in CurrentState and whose behaviour comes from attribute-tagged
 * methods, run through a StateMachineReflection that both constructors get from AdventureManager.
 * A new machine starts at ItemNotSpawnedYet, and a loaded one reads its state as an int, matching
 * Write. Trigger, SetState (with the exit handler run) and ExecuteVerb all forward to the
 * reflection.
 */
using System;
using UnityEngine;

[Serializable]
public class StateMachine
{
  	public AdventureState CurrentState;
	
	protected StateMachineReflection reflection = null;

	public StateMachine() : base() {
		reflection = AdventureManager.Instance.GetMachineStateReflection(this);
		
		CurrentState = AdventureState.ItemNotSpawnedYet;
	}
	
	public StateMachine(GameBinaryReader reader) : base() {
		reflection = AdventureManager.Instance.GetMachineStateReflection(this);
		
		CurrentState = (AdventureState)reader.ReadInt32();
	}
	
	public StateMachineReflection Reflection {
		get { return reflection; }
	}
	
	public virtual void Write(GameBinaryWriter writer) {
		writer.Write((int)CurrentState);
	}
	
	public void Trigger(AdventureTrigger trigger)
	{
		reflection.Trigger(this, trigger);
	}
	
	public void SetState(AdventureState state) {
		reflection.SetState(this, state, false);
	}
	public bool ExecuteVerb(AdventureVerb verb, object[] parameters) {
		return reflection.ExecuteVerb(this, verb, parameters);
	}
}
