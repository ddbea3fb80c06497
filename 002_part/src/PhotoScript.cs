/*
 * Moves a photo object with keyframe sequences built in Start from its starting local position and
 * played on Animate.Instance. PhotoOut and PhotoIn raise the photo by 5 over 0.125 s, snap it to a
 * middle position, then settle it back to the start height over 0.25 s with an overshoot ease.
 * PhotoOut's middle position also pulls z 5 nearer, and PhotoIn's middle position puts z back to
 * its start. MovePhotoOut and MovePhotoIn lower it by 2.5 and return it over 0.5 s.
 */
using UnityEngine;

public class PhotoScript : MonoBehaviour 
{
	private Animate.SequenceKeyFrame photoOut, photoIn;
	private Animate.SequenceKeyFrame photoMoveOut, photoMoveIn;
	
	private Ease[] movePhotoEase = new Ease[2]{ Ease.Linear, Ease.EaseOutBack};
	
	private Vector3 photoStartPos;
	private Vector3[] photoMiddlePos;
	
	private float speed = 0.25f;
	/// <summary>
	/// Used both as the lift distance and as the z pull in photoMiddlePos[0], and half of it as the
	/// drop in photoMoveOut.
	/// </summary>
	private float difference = 5;
	
	private void Start()
	{
		this.InitializeThis();
	}

	private void InitializeThis()
	{
		// The start position is read once at Start, so every sequence returns to wherever the
		// object was placed then.
		this.photoStartPos = transform.localPosition;
		
		if(this.photoMiddlePos ==null)
		{
			this.photoMiddlePos = new Vector3[2];
			this.photoMiddlePos[0] = this.photoStartPos;
			this.photoMiddlePos[1] = this.photoStartPos;
					
			this.photoMiddlePos[0].y +=this.difference;
			this.photoMiddlePos[0].z -=this.difference;
			
			this.photoMiddlePos[1].y +=this.difference;
		}

	    this.photoOut = new Animate.SequenceKeyFrame(0, 	new Animate.MoveToLocalY(1, this.transform, this.photoMiddlePos[0].y, speed/2, this.movePhotoEase[0]),
															new Animate.CommandGroupKeyFrame(2, new Animate.SetLocalPosition(this.transform, this.photoMiddlePos[0])),
															new Animate.MoveToLocalY(3, this.transform, this.photoStartPos.y, speed, this.movePhotoEase[1])
	    				 );
		
	    this.photoIn = new Animate.SequenceKeyFrame(0, 	new Animate.MoveToLocalY(1, this.transform, this.photoMiddlePos[1].y, speed/2, this.movePhotoEase[0]),
		    											new Animate.CommandGroupKeyFrame(2, new Animate.SetLocalPosition(this.transform, this.photoMiddlePos[1])),
														new Animate.MoveToLocalY(3, this.transform, this.photoStartPos.y, speed, this.movePhotoEase[1])
	    				 );

		this.photoMoveOut = new Animate.SequenceKeyFrame(0, 	new Animate.MoveToLocalY(1, this.transform, this.photoStartPos.y -difference/2, speed*2, this.movePhotoEase[1]));
		this.photoMoveIn = new Animate.SequenceKeyFrame(0, 		new Animate.MoveToLocalY(1, this.transform, this.photoStartPos.y, speed*2, this.movePhotoEase[1]));
	}
	
	public void PhotoOut()
	{
		Animate.Instance.StartKeyFrame( this.photoOut );	
	}
	
	public void PhotoIn()
	{
		Animate.Instance.StartKeyFrame( this.photoIn );	
	}
	
	public void MovePhotoOut()
	{
		Animate.Instance.StartKeyFrame( this.photoMoveOut );	
	}
	
	public void MovePhotoIn()
	{
		Animate.Instance.StartKeyFrame( this.photoMoveIn );	
	}
}
