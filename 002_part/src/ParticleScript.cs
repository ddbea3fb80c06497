/*
 * Spins particle about local axis (3, 0, 0) every frame; Start overwrites any inspector value.
 */
using UnityEngine;

public class ParticleScript : MonoBehaviour
{	
	public Transform particle;

	public Vector3 parameters;
	 
	public void Start ()
	{
		parameters = new Vector3(3, 0, 0);
	}

	void Update ()
	{
        particle.RotateAroundLocal(parameters, Time.deltaTime * 1.0f);
	}
}
