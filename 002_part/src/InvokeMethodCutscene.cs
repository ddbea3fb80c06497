using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Class invokes method through reflection.
/// </summary>
public class InvokeMethodCutscene : Cutscene
{

	/// <summary>
	/// Parameters of the method to execute.
	/// </summary>
	public object[] Parameters;

	/// <summary>
	/// Name of the method to execute.
	/// </summary>
	public string MethodName;

	/// <summary>
	/// Identifier of the target object if normal and adventure object.
	/// </summary>
	public object TargetId;

	/// <summary>
	/// Type of the object to execute the method.
	/// </summary>
	public InvokeObjectType ObjectType;

	/// <summary>
	/// Contains target object.
	/// </summary>
	private object Target;

	/// <summary>
	/// Contains state if already executed.
	/// </summary>
	private bool executed;

	/// <summary>
	/// Constructor.
	/// </summary>
	public InvokeMethodCutscene(int id, object targetId, string methodName, InvokeObjectType objType, params object[] parameters) : base(id, CutsceneFlags.Blocker)
	{
		this.Parameters = parameters;
		this.MethodName = methodName;
		this.TargetId = targetId;
		this.ObjectType = objType;
	}

	/// <summary>
	/// Constructor.
	/// </summary>
	public InvokeMethodCutscene(AdventureItemType adventureItem, string methodName, params object[] parameters) :
		this(-1, adventureItem, methodName, InvokeObjectType.AdventureObject, parameters)
	{
        
	}

	/// <summary>
	/// Constructor; the target is the object itself.
	/// </summary>
	public InvokeMethodCutscene(int id, object target, string methodName) :
		this(id, target, methodName, InvokeObjectType.NetObject, null)
	{
	}

	/// <summary>
	/// Constructor.
	/// </summary>
	public InvokeMethodCutscene(AdventureItemType adventureItem, string methodName) : 
		this(adventureItem, methodName, null)
	{

	}

	/// <summary>
	/// Calls methods by reflection.
	/// </summary>
	private void ExecuteCommands()
	{
		if (Target != null)
		{
			// Public and non-public methods are allowed; if the member isn't found or the
			// arguments don't match, InvokeMember throws.
			Target.GetType().InvokeMember(this.MethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.InvokeMethod, null, Target, this.Parameters);
		}
	}

	/// <summary>
	/// Tries to execute cutscene commands during the Start or FastForward method calls.
	/// </summary>
	private void TryExecuteCommandsNow()
	{
		if (!executed)
		{
			ExecuteCommands();
			executed = true;
		}
	}

	/// <summary>
	/// Called by Unity.
	/// </summary>
	public override void Start()
	{
		// The target is resolved only once; later starts reuse it even if the scene changed.
		if (Target == null)
		{
			switch (this.ObjectType)
			{
				// The boxed id is unboxed to int first, so TargetId must hold an int or an enum.
				case InvokeObjectType.AdventureObject: this.Target = AdventureManager.Instance.FindItem((AdventureItemType)(int)this.TargetId); break;
				case InvokeObjectType.NetObject: this.Target = this.TargetId; break;
				case InvokeObjectType.SceneObjectByType: this.Target = GameObject.FindObjectOfType(this.TargetId as System.Type); break;
			}
		}

		// Reset on each Start so the method runs again on every play.
		executed = false;
	}

	/// <summary>
	/// Forwards currently playing cutscene.
	/// </summary>
	public override void FastForward()
	{
		TryExecuteCommandsNow();
	}

	/// <summary>
	/// This method updates cutscene.
	/// </summary>
	public override bool Update()
	{
		// The method runs on the first update, and the step ends the same frame.
		TryExecuteCommandsNow();
		return false;
	}
}
