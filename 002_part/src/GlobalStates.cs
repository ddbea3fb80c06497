using UnityEngine;

//For saving game-wide persistant states using the GlobalStates Wizard
	public class GlobalStates
	{	
		
	}
