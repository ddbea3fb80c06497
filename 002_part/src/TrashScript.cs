/*
 * Moves a pooled trash object. Move places it at the start of a track path and tweens it to the
 * second point while scaling it up. When the tween ends, SequenceFinished adds a Rigidbody and a
 * joint, pushes the object down and sideways, and spins it until its first collision. RemoveTrash
 * and DissipateTrash undo the physics, hide the object, return it to its original parent and tell
 * TracksScript it is off the track. DissipateTrash also stops the tween and emits particles.
 */
using UnityEngine;
using System.Collections;

public class TrashScript : MonoBehaviour {
	
	public int trashId;
	public int sequenceId;
	
	/// <summary>
	/// Original parent, restored when the trash leaves the track.
	/// </summary>
	private Transform parent;
	public Transform trashesContainer;
	
	private Vector3 position;
	private Vector3 scale;
	
	private float speedMove = 4f;
	private float trashMass;
	
	/// <summary>
	/// Height added to every path point after the first.
	/// </summary>
	public float delta=0.05f;
	private float dropForceMultiplier = 100f;
	
	private Animate.SequenceKeyFrame sequenceKeyFrame;

	
	private enum ForceDirection{
		Left,
		Right
	}
	
	private ForceDirection forceDirection;
	
	private Vector3 rotationAxis = new Vector3(0,0,1);
	private float rotationAngle = 0.05f;
	
	private bool rotate;
	
	void Start () {
		// Hidden until Move shows it. Mass follows trashId, which must be 0 to 4 when Start runs,
		// or an exception is thrown.
		renderer.enabled = false;
		parent = transform.parent;
		
		switch(trashId){
			case 0:
				trashMass=4;
				break;
			case 1:
				trashMass=8;
				break;
			case 2:
				trashMass=12;
				break;
			case 3:
				trashMass=8;
				break;
			case 4:
				trashMass=6;
				break;
			default:
				throw new UnityException(" TRASH ID MUST BE FROM 0 TO 4 ");
		}
	}
	
	/// <summary>
	/// Needs at least two points: only the first segment is tweened, and the last point only sets
	/// the push direction.
	/// </summary>
	public void Move(Transform[] trackPoints){
		Vector3[] positions = new Vector3[trackPoints.Length];
		
		for(int i=0;i<positions.Length;i++){
			positions[i] = trackPoints[i].position;
			if(i>0){
				positions[i].y += delta;
			}
		}
		
		transform.parent = trashesContainer;
		transform.position = positions[0];
		// Starts small at 0.3 and grows to 1 during the tween.
		scale = new Vector3(0.3f,0.3f,1);
		transform.localScale = scale;
		renderer.enabled = true;
		
		// Tween time comes from distance at a speed of 4, so points 6 units apart give 1.5
		// seconds.
		float tmpDuration = Vector3.Distance(positions[0],positions[1]) / speedMove;
		
		// The sideways push follows the path: a path ending to the right of its start pushes
		// right.
		if(positions[0].x < positions[positions.Length-1].x){
			forceDirection = ForceDirection.Right;
		}
		else{
			forceDirection = ForceDirection.Left;
		}
		
		
		// Key frame ids sequenceId to sequenceId+6 stay inside the block of 10 that TracksScript
		// assigns.
		sequenceKeyFrame = 
		new Animate.SequenceKeyFrame(sequenceId, new Animate.IAnimateKeyFrame[]{
			new Animate.SimultaneousKeyFrame(sequenceId+1, new Animate.IAnimateKeyFrame[]{
					new Animate.MoveToLocalX(sequenceId+2,transform,positions[1].x,tmpDuration,Ease.EaseInCubic),
					new Animate.MoveToLocalY(sequenceId+3,transform,positions[1].y,tmpDuration,Ease.EaseInCubic),
					new Animate.ScaleToLocalX(sequenceId+4,transform,1,tmpDuration,Ease.EaseInCubic),
					new Animate.ScaleToLocalY(sequenceId+5,transform,1,tmpDuration,Ease.EaseInCubic)}),
			new Animate.InvokeDelagate(sequenceId+6,new AnimateInvokeHandler(SequenceFinished),null)}
		);
		
		Animate.Instance.StartKeyFrame(sequenceKeyFrame);
	}
	
	
	
	void SequenceFinished(int id,object param){
		gameObject.AddComponent(typeof(Rigidbody));
		rigidbody.mass = trashMass;
		// Heavier trash spins less: glass, with mass 8, gets an angular drag of 4.
		rigidbody.angularDrag = trashMass/2.0f;
		
		// Locks z movement and x and y rotation, so the piece moves in the XY plane and turns only
		// about z.
		gameObject.AddComponent(typeof(ConfigurableJoint));
		
		(gameObject.GetComponent(typeof(ConfigurableJoint)) as ConfigurableJoint).zMotion=  ConfigurableJointMotion.Locked;
		(gameObject.GetComponent(typeof(ConfigurableJoint)) as ConfigurableJoint).angularYMotion = ConfigurableJointMotion.Locked;
		(gameObject.GetComponent(typeof(ConfigurableJoint)) as ConfigurableJoint).angularXMotion = ConfigurableJointMotion.Locked;
		
		
		switch(forceDirection){
			case ForceDirection.Left:
				// Diagonal force scaled by mass: paper, with mass 4, gets (-400, -400, 0).
				rigidbody.AddForce((new Vector3(0,-1,0) + new Vector3(-1,0,0)) * trashMass * dropForceMultiplier);
				break;
			case ForceDirection.Right:
				rigidbody.AddForce((new Vector3(0,-1,0) + new Vector3(1,0,0)) * trashMass * dropForceMultiplier);
				break;
		}
		
		
		StartCoroutine(RotationCoroutine());
	}
	
	
	IEnumerator RotationCoroutine(){
		// A left push spins with a positive angle and a right push with a negative one, whatever
		// sign an earlier run left behind.
		switch(forceDirection){
			case ForceDirection.Left:
				if(rotationAngle<0f){
					rotationAngle *= -1f;
				}
				break;
			case ForceDirection.Right:
				if(rotationAngle>0f){
					rotationAngle *= -1f;
				}
				break;
		}
		
		rotate = true;
		
		while(rotate){
			// Scaled by Time.timeScale so the spin halts while time is stopped.
			transform.RotateAroundLocal(rotationAxis,rotationAngle * Time.timeScale);
			yield return 0;
		}
	}
	
	void OnCollisionEnter(Collision collision){
		// The first contact ends the spin, while the physics keeps running.
		rotate = false;
	}
	
	public void RemoveTrash(){
		rotate = false;
		// Removes the components that SequenceFinished added, so the next Move starts from the
		// same state.
		Destroy(gameObject.GetComponent(typeof(ConfigurableJoint)) as ConfigurableJoint);
		Destroy(rigidbody);
		renderer.enabled = false;
		transform.parent = parent;
		transform.localEulerAngles = Vector3.zero;
		transform.position = transform.parent.position;
		
		TracksScript.Instance.RemoveTrashFromTrack(gameObject);
	}
	
	public void DissipateTrash(){
		// Also halts a tween still in progress, then bursts the first child's particle emitter.
		Animate.Instance.StopKeyFrame(sequenceKeyFrame);
		rotate = false;
		Destroy(gameObject.GetComponent(typeof(ConfigurableJoint)) as ConfigurableJoint);
		Destroy(rigidbody);
		transform.GetChild(0).particleEmitter.Emit();
		renderer.enabled = false;
		transform.parent = parent;
		transform.localEulerAngles = Vector3.zero;
		transform.position = transform.parent.position;
		
		TracksScript.Instance.RemoveTrashFromTrack(gameObject);
	}
	
}
