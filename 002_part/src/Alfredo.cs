/*
 * Defines the clip names for the NPC type declared below and prepares that NPC in the current
 * scene. InitNPC either reuses or creates the scene object in a given slot, then sets up its
 * components and assigns wrap modes and layers to the named clips. It then starts the idle loop,
 * attaches the object and teleports it by walker index. The look-at states are configured only
 * when the object's animation holds them.
 */
using UnityEngine;

/// <summary>
/// Clip names used as keys into NPCAnimation. Each value InitNPC configures must match a clip on
/// the NPC's model, because those states are indexed without a null check.
/// </summary>
public class AlfredoAnimations
{
    public static readonly string Idle = "idle";
	public static readonly string IdlePada = "idle_pada";
	public static readonly string Talk = "talk";
	public static readonly string Walk = "walk";

	// IDLE
	public static readonly string RozgladaSie = "rozglada_sie";
	public static readonly string Gada1 = "gada_1";
	public static readonly string Gada2 = "gada_2";
	public static readonly string Gada3 = "gada_3";
	public static readonly string WscieklyGora = "wsciekly_gora";
	public static readonly string CzyPada = "czy_pada";
	public static readonly string Moknie = "moknie";
	public static readonly string drapie = "drapie";
	public static readonly string nuda1 = "nuda_1";
	public static readonly string nuda2 = "nuda_2";
	public static readonly string nuda3 = "nuda_3";
	public static readonly string nuda4 = "nuda_4";
	public static readonly string konspira = "konspira";
	public static readonly string bad1 = "bad_1";
	public static readonly string bad2 = "bad_2";
}


public class AlfredoBase : AdventureNPC
{
	#region Public Members
    // No public members
    #endregion

	#region Constructors

    public AlfredoBase(Location location, AdventureItemType item)
        : base(location, item, ObjectType.NPC, NPCFlags.HasAnimations | NPCFlags.Clickable)
    {
    }

	/// <summary>
	/// Write adds nothing after the base, so this constructor reads nothing beyond the base. The
	/// pair stays symmetric only while neither side adds fields.
	/// </summary>
	public AlfredoBase(GameBinaryReader reader)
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

    /// <summary>
    /// Teleports to walker index 0.
    /// </summary>
    public void InitNPC(int objectIdx, int startPosIdx)
    {
        InitNPC(objectIdx, startPosIdx, 0);
    }
	/// <summary>
	/// Slot objectIdx of SceneObjects is filled on the first call and reused afterwards, so
	/// startPosIdx matters only when the slot is empty. Layers order the clips: walk at -1
	/// overrides idle at -2, the one-off clips at layer 1 override both, and talk at layer 2 sits
	/// on top as a blended loop. Names not set here keep their existing layer and wrap mode.
	/// </summary>
	public void InitNPC(int objectIdx, int startPosIdx, int walkerIdx)
	{
        GameObject alfredoObject = null;
        if (ManagerScript.CurrentScene.SceneObjects[objectIdx] == null)
        {
            alfredoObject = ManagerScript.InstantiateNPC(this.Item, startPosIdx);
            ManagerScript.CurrentScene.SceneObjects[objectIdx] = alfredoObject;
        }
        else
		{
            alfredoObject = ManagerScript.CurrentScene.SceneObjects[objectIdx];
        }
        		
        InitComponents(alfredoObject);
        		
		this.NPCAnimation[AlfredoAnimations.Idle].wrapMode = WrapMode.Loop;
		this.NPCAnimation[AlfredoAnimations.Idle].layer = -2;
        NPCAnimation[AlfredoAnimations.Walk].wrapMode = WrapMode.Loop;
        NPCAnimation[AlfredoAnimations.Walk].layer = -1;

        this.NPCAnimation[AlfredoAnimations.Talk].blendMode = AnimationBlendMode.Blend;
        this.NPCAnimation[AlfredoAnimations.Talk].layer = 2;
        this.NPCAnimation[AlfredoAnimations.Talk].wrapMode = WrapMode.Loop;

        this.NPCAnimation[AlfredoAnimations.RozgladaSie].layer = 1;
		this.NPCAnimation[AlfredoAnimations.Moknie].layer = 1;
		this.NPCAnimation[AlfredoAnimations.WscieklyGora].layer = 1;
		this.NPCAnimation[AlfredoAnimations.CzyPada].layer = 1;
		this.NPCAnimation[AlfredoAnimations.Gada1].layer = 1;
		this.NPCAnimation[AlfredoAnimations.Gada2].layer = 1;
		this.NPCAnimation[AlfredoAnimations.Gada3].layer = 1;
		this.NPCAnimation[AlfredoAnimations.IdlePada].layer = 1;
		
		this.NPCAnimation.Play(AlfredoAnimations.Idle);
	
		this.AttachObject();
				
		Teleport(walkerIdx);
		
		// Unlike the clips above, the look-at states are optional. They are set to hold their last
		// frame on layer -1.
		if(this.NPCAnimation[IKAnimations.AL_LookAtSpine] != null)
		{
			this.NPCAnimation[IKAnimations.AL_LookAtSpine].wrapMode = WrapMode.ClampForever;
			this.NPCAnimation[IKAnimations.AL_LookAtSpine].layer = -1;
		}			
		if(this.NPCAnimation[IKAnimations.AL_LookAtHead] != null)
		{
			this.NPCAnimation[IKAnimations.AL_LookAtHead].wrapMode = WrapMode.ClampForever;		
			this.NPCAnimation[IKAnimations.AL_LookAtHead].layer = -1;
		}
	}
	
	#endregion
}
