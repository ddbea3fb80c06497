/*
 * Base class for the Lucinda NPC, built like KosiarzBase: clickable with animations, restored from
 * a GameBinaryReader, and written with no extra fields. InitNPC gets or creates the scene object
 * at objectIdx, initializes components, puts Idle on layer -1, the one-shot clips on 1 and an
 * additive looping Talk on 2, then plays Idle and attaches.
 */
using UnityEngine;

public class LucindaBase : AdventureNPC
{
    public LucindaBase(Location location, AdventureItemType item) : base(location, item, ObjectType.NPC, NPCFlags.HasAnimations | NPCFlags.Clickable)
    {
        // Only this constructor sets the offset; the reader constructor below does not.
        base.HintUILocalPositionDelta = new Vector3(0, 1, -5);
    }

    public LucindaBase(GameBinaryReader reader) : base(reader) { }

    public override void Write(GameBinaryWriter writer)
    {
        base.Write(writer);
    }

    public void InitNPC(int objectIdx, int startPosIdx)
    {
        GameObject obj = null;
        if (ManagerScript.CurrentScene.SceneObjects[objectIdx] == null)
        {
            obj = ManagerScript.InstantiateNPC(Item, startPosIdx);
            ManagerScript.CurrentScene.SceneObjects[objectIdx] = obj;
        }
        else
        {
            obj = ManagerScript.CurrentScene.SceneObjects[objectIdx];
        }
        InitComponents(obj);

        NPCAnimation[LucindaAnimations.Idle].wrapMode = WrapMode.Loop;
        NPCAnimation[LucindaAnimations.Idle].layer = -1;
        NPCAnimation[LucindaAnimations.Talk].blendMode = AnimationBlendMode.Additive;
        NPCAnimation[LucindaAnimations.Talk].layer = 2;
        NPCAnimation[LucindaAnimations.Talk].wrapMode = WrapMode.Loop;
        NPCAnimation[LucindaAnimations.Przeszkadzajka].layer = 1;
        NPCAnimation[LucindaAnimations.Gada].layer = 1;
        NPCAnimation[LucindaAnimations.Lapie_za_glowe].layer = 1;

        NPCAnimation.Play(LucindaAnimations.Idle);

        AttachObject();
    }
}
