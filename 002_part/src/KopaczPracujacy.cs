/*
 * Prepares an NPC that only ever loops one of two clips. InitNPC reuses or creates the scene
 * object, initialises components and sets both clips to loop. It then plays the clip chosen by spi
 * along with a matching sound event, and attaches the object.
 */
using UnityEngine;

public class KopaczPracujacyAnimations
{
    public static readonly string Operuje = "operuje";
	public static readonly string Spi = "spi";
}

public class KopaczPracujacyBase : AdventureNPC
{
	#region Public Members
	// No public members        
	#endregion

	#region Constructors

    public KopaczPracujacyBase(Location location, AdventureItemType item)
        : base(location, item, ObjectType.NPC, NPCFlags.HasAnimations | NPCFlags.Clickable)
    {
    }

    public KopaczPracujacyBase(GameBinaryReader reader)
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
	/// When spi is true, it plays Spi with the snd_wie_kretesspi event; when false, it plays
	/// Operuje with snd_psbur_mlotek. No layers are set, and no idle, walk or talk clip is
	/// configured. The sound fires on every call, including when the slot already holds an object.
	/// </summary>
	public void InitNPC(int objectIdx, int startPosIdx, bool spi)
    {
        GameObject kopaczPracujacyObject = null;
        if (ManagerScript.CurrentScene.SceneObjects[objectIdx] == null)
        {
            kopaczPracujacyObject = ManagerScript.InstantiateNPC(this.Item, startPosIdx);
            ManagerScript.CurrentScene.SceneObjects[objectIdx] = kopaczPracujacyObject;
        }
        else
        {
            kopaczPracujacyObject = ManagerScript.CurrentScene.SceneObjects[objectIdx];
        }

        InitComponents(kopaczPracujacyObject);
        	
		NPCAnimation[KopaczPracujacyAnimations.Operuje].wrapMode = WrapMode.Loop;		
		NPCAnimation[KopaczPracujacyAnimations.Spi].wrapMode = WrapMode.Loop;
		
		NPCAnimation.Play(spi ? KopaczPracujacyAnimations.Spi : KopaczPracujacyAnimations.Operuje);
	
		SoundSystem.Instance.PlayEvent(spi ? SoundSystemEvents.WiezienieSpeech.Wiezienie.snd_wie_kretesspi : SoundSystemEvents.PSBSpeech.PSB.snd_psbur_mlotek);

		this.AttachObject();
	}
    #endregion
	#endregion
}
