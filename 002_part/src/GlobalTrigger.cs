/*
 * Holds one AdventureTrigger in a plain object, set once through the constructor.
 */
using UnityEngine;

public class GlobalTrigger : object
{
	//Methods
	public GlobalTrigger (AdventureTrigger trigger)
	{
		Trigger = trigger;	
	}
	
	//Fields
	public AdventureTrigger Trigger;
}
