/*
 * Lets an object take a render camera, either passed in or chosen by the implementer.
 */
using UnityEngine;

public interface IUseCamera
{
	void SetCamera();
	void SetCamera(Camera c);
	Camera RenderCamera
	{
		get;
		set;
	}
}
