/*
 * Defines clip names for an NPC type and prepares that NPC in the current scene. InitNPC reuses or
 * creates the object in a scene slot, sets up components, assigns wrap modes and layers, starts
 * idle and attaches the object. When idle behaviour is on and a positive starting id is given, it
 * also registers two ambient cutscenes built by the Create methods and enables idle. Look-at
 * states are configured only if present.
 */
using UnityEngine;

/// <summary>
/// Keys into NPCAnimation and AnimationClipInfo. The default, part-one and part-two clips must all
/// exist on the model, because InitNPC indexes them without a null check.
/// </summary>
public class FernandoAnimations
{
    // default
	public static readonly string Idle = "idle";
	public static readonly string Talk = "talk";
	public static readonly string Walk = "walk";
	
	// part 1
	public static readonly string Przeszkadzajka = "przeszkadzajka";
	public static readonly string Gada = "gada";
	public static readonly string Konspira = "konspira";
	public static readonly string TakeItem = "take_item";
	public static readonly string GiveItem = "give_item";
	
	// part 2
	public static readonly string RozgladaSie = "rozglada_sie";
	public static readonly string Gada2 = "gada_2";
	public static readonly string Gada3 = "gada_3";
}


public class FernandoBase : AdventureNPC
{
	#region Public Members
	// No public members        
	#endregion

	#region Constructors

    public FernandoBase(Location location, AdventureItemType item)
        : base(location, item, ObjectType.NPC, NPCFlags.HasAnimations | NPCFlags.Clickable)
    {
    }

    public FernandoBase(GameBinaryReader reader)
		: base(reader)
	{
	}

	#endregion
	
	#region Methods
	
    /// <summary>
    /// Writes this instance to the GameBinWriter
    /// </summary>
    /// <param name='writer'>
    /// The GameBinWriter to which this instance is written
    /// </param>
    public override void Write(GameBinaryWriter writer)
    {
        base.Write(writer);
        // no members
    }

    #region Initialization
     
	/// <summary>
	/// Slot objectIdx is filled on the first call and reused later, so startPosIdx only counts when
	/// the slot is empty. Talk at layer 2 overrides the layer-1 clips, which in turn override walk
	/// at -1 and idle at -2.
	/// </summary>
	public void InitNPC(int objectIdx, int startPosIdx, int idleCutsceneIdStart)
    {
        GameObject fernandoObject = null;
        if (ManagerScript.CurrentScene.SceneObjects[objectIdx] == null)
        {
            fernandoObject = ManagerScript.InstantiateNPC(this.Item, startPosIdx);
            ManagerScript.CurrentScene.SceneObjects[objectIdx] = fernandoObject;
        }
        else
        {
            fernandoObject = ManagerScript.CurrentScene.SceneObjects[objectIdx];
        }

        InitComponents(fernandoObject);
        	
		this.NPCAnimation[FernandoAnimations.Idle].wrapMode = WrapMode.Loop;
		this.NPCAnimation[FernandoAnimations.Idle].layer = -2;
        NPCAnimation[FernandoAnimations.Walk].wrapMode = WrapMode.Loop;
		NPCAnimation[FernandoAnimations.Walk].layer = -1;

        this.NPCAnimation[FernandoAnimations.Talk].blendMode = AnimationBlendMode.Blend;
        this.NPCAnimation[FernandoAnimations.Talk].wrapMode = WrapMode.Loop;
        this.NPCAnimation[FernandoAnimations.Talk].layer = 2;

        this.NPCAnimation[FernandoAnimations.Przeszkadzajka].layer = 1;
		this.NPCAnimation[FernandoAnimations.Gada].layer = 1;
		this.NPCAnimation[FernandoAnimations.Konspira].layer = 1;
		this.NPCAnimation[FernandoAnimations.TakeItem].layer = 1;
		this.NPCAnimation[FernandoAnimations.GiveItem].layer = 1;
		
		this.NPCAnimation[FernandoAnimations.RozgladaSie].layer = 1;
		this.NPCAnimation[FernandoAnimations.Gada2].layer = 1;
		this.NPCAnimation[FernandoAnimations.Gada3].layer = 1;

		this.NPCAnimation.Play(FernandoAnimations.Idle);
		
		this.AttachObject();
		
		// Init randomization
		if (this.HasIdleBehaviour && idleCutsceneIdStart > 0)
		{
			// Both idleCutsceneIdStart and the next id are used; a start of 40 gives ids 40 and
			// 41. A start of 0 or less skips registration and leaves EnableIdle unchanged.
			ManagerScript.CutsceneScript.AddCutscenes(new RootCutscene[] 
				{ 
	                CreateFernandoIdle1(idleCutsceneIdStart), 
	                CreateFernandoIdle2(idleCutsceneIdStart + 1),
	            });
			            
	        this.EnableIdle = true;
		}
		
		if(this.NPCAnimation[IKAnimations.LookAtSpine] != null)
		{
			this.NPCAnimation[IKAnimations.LookAtSpine].wrapMode = WrapMode.ClampForever;
			this.NPCAnimation[IKAnimations.LookAtSpine].layer = -1;
		}			
		if(this.NPCAnimation["lookat_head"] != null)
		{
			this.NPCAnimation[IKAnimations.LookAtHead].wrapMode = WrapMode.ClampForever;		
			this.NPCAnimation[IKAnimations.LookAtHead].layer = -1;
		}
	}
    #endregion
	#endregion

	/// <summary>
	/// Builds an ambient cutscene with the given id that plays the Przeszkadzajka clip on this
	/// NPC's item.
	/// </summary>
	protected RootCutscene CreateFernandoIdle1(int id)
	{
         return new RootCutscene(id, CutsceneFlags.AmbientCutscene,
            new ActorAnimation(new AnimationClipInfo(this.Item, FernandoAnimations.Przeszkadzajka)));
	}
	
	/// <summary>
	/// Same shape as CreateFernandoIdle1 but plays the RozgladaSie clip instead.
	/// </summary>
	protected RootCutscene CreateFernandoIdle2(int id)
	{
         return new RootCutscene(id, CutsceneFlags.AmbientCutscene,
            new ActorAnimation(new AnimationClipInfo(this.Item, FernandoAnimations.RozgladaSie)));
	}	
}
