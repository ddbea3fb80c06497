/*
 * Defines clip names for an NPC type and sets it up in the current scene. InitNPC reuses or
 * creates the object in a scene slot, initialises components, assigns wrap modes and layers,
 * starts idle and attaches the object.
 */
using UnityEngine;

/// <summary>
/// Each name must match a clip on the model, because InitNPC indexes all six without a null check.
/// </summary>
public class KopaczObserwujacyAnimations
{
    public static readonly string Idle = "idle";
	public static readonly string Walk = "walk";
	public static readonly string Talk = "talk";
	public static readonly string Obserwuje = "obserwuje";
	public static readonly string Gada = "gada";
	public static readonly string Drapie_sie = "drapie_sie";
}

public class KopaczObserwujacyBase : AdventureNPC
{
	#region Public Members
	// No public members        
	#endregion

	#region Constructors

    public KopaczObserwujacyBase(Location location, AdventureItemType item)
        : base(location, item, ObjectType.NPC, NPCFlags.HasAnimations | NPCFlags.Clickable)
    {
    }

    public KopaczObserwujacyBase(GameBinaryReader reader)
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
	/// The object in slot objectIdx is created at startPosIdx only if the slot is empty; otherwise
	/// it is reused. Obserwuje is the only layer-1 clip set to loop, so it keeps overriding walk
	/// and idle until stopped. Gada and Drapie_sie keep their existing wrap mode.
	/// </summary>
	public void InitNPC(int objectIdx, int startPosIdx)
    {
        GameObject kopaczObserwujacyObject = null;
        if (ManagerScript.CurrentScene.SceneObjects[objectIdx] == null)
        {
            kopaczObserwujacyObject = ManagerScript.InstantiateNPC(this.Item, startPosIdx);
            ManagerScript.CurrentScene.SceneObjects[objectIdx] = kopaczObserwujacyObject;
        }
        else
        {
            kopaczObserwujacyObject = ManagerScript.CurrentScene.SceneObjects[objectIdx];
        }

        InitComponents(kopaczObserwujacyObject);
        	
		this.NPCAnimation[KopaczObserwujacyAnimations.Idle].wrapMode = WrapMode.Loop;
		this.NPCAnimation[KopaczObserwujacyAnimations.Idle].layer = -2;
		NPCAnimation[KopaczObserwujacyAnimations.Walk].wrapMode = WrapMode.Loop;
		NPCAnimation[KopaczObserwujacyAnimations.Walk].layer = -1;

        this.NPCAnimation[KopaczObserwujacyAnimations.Talk].blendMode = AnimationBlendMode.Blend;
        this.NPCAnimation[KopaczObserwujacyAnimations.Talk].wrapMode = WrapMode.Loop;
        this.NPCAnimation[KopaczObserwujacyAnimations.Talk].layer = 2;

		this.NPCAnimation[KopaczObserwujacyAnimations.Gada].layer = 1;
		this.NPCAnimation[KopaczObserwujacyAnimations.Obserwuje].wrapMode = WrapMode.Loop;
		this.NPCAnimation[KopaczObserwujacyAnimations.Obserwuje].layer = 1;
		this.NPCAnimation[KopaczObserwujacyAnimations.Drapie_sie].layer = 1;

		// Idle starts on the lowest layer, so any layer-1 clip played later covers it.
		this.NPCAnimation.Play(KopaczObserwujacyAnimations.Idle);
		
		this.AttachObject();
	}
    #endregion
	#endregion
}
