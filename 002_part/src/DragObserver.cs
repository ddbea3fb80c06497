using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The scene's input: each frame it reads the mouse, finds the ObserverCollider under the pointer
/// through the enabled cameras (the GUI layers first, then the object layers, then the walk
/// surfaces) and raises that collider's events: FocusOn and FocusOff as the pointer comes and goes,
/// TouchDown on a press and TouchUp on its release, BeginMove, Moving and EndMove when the press is
/// dragged. A press on a walk surface is also told to PathTouched (the hero's PathSearcher walks
/// there). Clearing a mask stops input on those layers. There is one in each scene; Instance finds
/// it or makes it.
/// </summary>
public class DragObserver : MonoBehaviour
{
	private static DragObserver instance;

	public static DragObserver Instance
	{
		get
		{
			if (instance == null)
			{
				instance = FindObjectOfType(typeof(DragObserver)) as DragObserver;
				if (instance == null)
					instance = new GameObject("DragObserver").AddComponent<DragObserver>();
			}
			return instance;
		}
	}

	/// <summary>
	/// Raised when a press lands on a walk surface (a collider on a PathMask layer).
	/// </summary>
	public static event ObserverColliderTouchEventHandler PathTouched;

	public LayerMask GUILayer = 1 << (int)Layers.GUI | 1 << (int)Layers.HintGUI;
	public LayerMask LayerMask = ~(1 << (int)Layers.IgnoreRaycast | 1 << (int)Layers.DontIgnoreInputRaycast | 1 << (int)Layers.GUI
		| 1 << (int)Layers.HintGUI | 1 << (int)Layers.WalkSurface | 1 << (int)Layers.HiddenGUI);
	public LayerMask PathMask = 1 << (int)Layers.WalkSurface;

	/// <summary>
	/// The mouse button of the last press: 0 (left) walks, 1 (right) runs.
	/// </summary>
	public int MouseButton;

	/// <summary>
	/// How far, in pixels, a press must move to become a drag.
	/// </summary>
	public float MoveDistance = 5f;

	[System.NonSerialized]
	public ObserverCollider CurrentFocus;

	protected ObserverTouch touch;
	protected int pressedButton = -1;
	protected Vector3 lastMousePos;

	void Update()
	{
		Vector3 mousePos = Input.mousePosition;
		RaycastHit hit;
		Camera cam;
		bool onPath;
		ObserverCollider under = HitTest(mousePos, out hit, out cam, out onPath);

		if (under != CurrentFocus)
		{
			ObserverCollider old = CurrentFocus;
			CurrentFocus = under;
			if (old != null)
				old.SendFocusOff();
			if (under != null)
				under.SendFocusOn();
		}

		if (pressedButton < 0)
		{
			for (int b = 0; b < 2; b++)
			{
				if (!Input.GetMouseButtonDown(b))
					continue;
				pressedButton = b;
				MouseButton = b;
				lastMousePos = mousePos;
				if (under != null)
				{
					touch = new ObserverTouch(under, hit, cam, mousePos);
					under.SendTouchDown(touch);
					if (onPath && PathTouched != null)
						PathTouched(touch);
				}
				return;
			}
			return;
		}

		if (touch != null && touch.TouchCollider != null && mousePos != lastMousePos)
		{
			touch.MoveTo(mousePos);
			if (touch.State != FingerState.FingerMove && (mousePos - touch.StartScreenPos).magnitude >= MoveDistance)
			{
				touch.State = FingerState.FingerMove;
				touch.TouchCollider.SendBeginMove(touch);
			}
			if (touch.State == FingerState.FingerMove)
				touch.TouchCollider.SendMoving(touch);
		}
		lastMousePos = mousePos;

		if (Input.GetMouseButtonUp(pressedButton) || !Input.GetMouseButton(pressedButton))
		{
			pressedButton = -1;
			ObserverTouch ended = touch;
			touch = null;
			if (ended == null || ended.TouchCollider == null)
				return;
			bool moved = ended.State == FingerState.FingerMove;
			ended.State = FingerState.Ended;
			if (moved)
				ended.TouchCollider.SendEndMove(ended);
			ended.TouchCollider.SendTouchUp(ended);
		}
	}

	/// <summary>
	/// The enabled ObserverCollider under a screen point: on the GUI layers, else on the object
	/// layers, else on a walk surface; each through the cameras that show those layers, the top
	/// camera first.
	/// </summary>
	public ObserverCollider HitTest(Vector3 screenPos, out RaycastHit hit, out Camera cam, out bool onPath)
	{
		List<Camera> cameras = new List<Camera>();
		foreach (Object o in FindObjectsOfType(typeof(Camera)))
			if (((Camera)o).enabled)
				cameras.Add((Camera)o);
		cameras.Sort((a, b) => b.depth.CompareTo(a.depth));

		int[] masks = { GUILayer.value, LayerMask.value, PathMask.value };
		for (int m = 0; m < masks.Length; m++)
		{
			foreach (Camera c in cameras)
			{
				int mask = masks[m] & c.cullingMask;
				if (mask == 0)
					continue;
				foreach (RaycastHit h in Physics.RaycastAll(c.ScreenPointToRay(screenPos), c.farClipPlane, mask))
				{
					ObserverCollider oc = h.collider.GetComponent(typeof(ObserverCollider)) as ObserverCollider;
					if (oc != null && oc.enabled)
					{
						hit = h;
						cam = c;
						onPath = m == 2;
						return oc;
					}
				}
			}
		}
		hit = new RaycastHit();
		cam = null;
		onPath = false;
		return null;
	}
}
