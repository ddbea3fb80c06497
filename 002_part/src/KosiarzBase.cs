/*
 * Base class for the Kosiarz NPC: the first constructor registers it as a clickable NPC with
 * animations, the second restores it from a GameBinaryReader, and Write adds nothing to the base
 * data. InitNPC reuses the scene object stored at objectIdx, or instantiates one at startPosIdx
 * and stores it there, then sets up components and animation layers, starts Idle and attaches.
 */
using UnityEngine;

public class KosiarzBase : AdventureNPC
{
    public KosiarzBase(Location location, AdventureItemType item) : base(location, item, ObjectType.NPC, NPCFlags.HasAnimations | NPCFlags.Clickable) { }

    public KosiarzBase(GameBinaryReader reader) : base(reader) { }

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

        // Talk is additive on layer 2, so it blends over Idle (-1) or Walk (0) instead of
        // replacing them, while the three one-shot clips share layer 1.
        NPCAnimation[KosiarzAnimations.Idle].wrapMode = WrapMode.Loop;
        NPCAnimation[KosiarzAnimations.Idle].layer = -1;
        NPCAnimation[KosiarzAnimations.Walk].wrapMode = WrapMode.Loop;
        NPCAnimation[KosiarzAnimations.Walk].layer = 0;
        NPCAnimation[KosiarzAnimations.Talk].blendMode = AnimationBlendMode.Additive;
        NPCAnimation[KosiarzAnimations.Talk].layer = 2;
        NPCAnimation[KosiarzAnimations.Talk].wrapMode = WrapMode.Loop;
        NPCAnimation[KosiarzAnimations.Obrot].layer = 1;
        NPCAnimation[KosiarzAnimations.PrzecieraCzolo].layer = 1;
        NPCAnimation[KosiarzAnimations.KreciKolem].layer = 1;

        NPCAnimation.Play(KosiarzAnimations.Idle);

        AttachObject();
    }
}
