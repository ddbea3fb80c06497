/*
 * Provides shared setup for guard NPCs. StraznikAnimations names their clips. InitNPC builds or
 * reuses the guard's scene object, configures animation layers and attaches it. It can also
 * register three ambient idle cutscenes with consecutive ids. Callers supply the scene slot, the
 * start point and the first idle id.
 */
using UnityEngine;

/// <summary>
/// Clip names as they appear in the guard models' Animation components; InitNPC indexes the
/// Animation by them.
/// </summary>
public class StraznikAnimations
{
    public static readonly string Idle = "idle";
    public static readonly string Walk = "walk";
    public static readonly string Blokuje = "blokuje";
    public static readonly string Oglada_sie = "oglada_sie";
    public static readonly string Gada_formalnie = "gada_formalnie";
    public static readonly string Gada_wrogo = "gada_wrogo";
    public static readonly string Smieje_sie = "smieje_sie";
    public static readonly string Grozi = "grozi";
    public static readonly string Talk = "talk";
    public static readonly string DrapiePoslada = "drapie_poslada";
    public static readonly string RecePas = "rece_pas";
    public static readonly string ZabawaPala = "zabawa_pala";
    public static readonly string Odznaka = "odznaka";
    public static readonly string Run = "run";
}

public class StraznikBase : AdventureNPC
{
    /// <summary>
    /// Guards created this way are clickable NPCs with animations.
    /// </summary>
    public StraznikBase(Location location, AdventureItemType item)
        : base(location, item, ObjectType.NPC, NPCFlags.HasAnimations | NPCFlags.Clickable)
    {
    }

    public StraznikBase(GameBinaryReader reader)
        : base(reader)
    {
    }

    /// <summary>
    /// Adds nothing to the serialized data beyond what the base class writes.
    /// </summary>
    public override void Write(GameBinaryWriter writer)
    {
        base.Write(writer);
    }

    /// <summary>
    /// objectIdx is the scene slot holding the guard, and startPosIdx the spawn point, used only
    /// when the slot is empty. idleCutsceneIdStart is the first of three idle ids; 0 or less skips
    /// idle setup.
    /// </summary>
    public void InitNPC(int objectIdx, int startPosIdx, int idleCutsceneIdStart)
    {
        GameObject go = null;
        if (ManagerScript.CurrentScene.SceneObjects[objectIdx] == null)
        {
            go = ManagerScript.InstantiateNPC(Item, startPosIdx);
            ManagerScript.CurrentScene.SceneObjects[objectIdx] = go;
        }
        else
        {
            go = ManagerScript.CurrentScene.SceneObjects[objectIdx];
        }
        InitComponents(go);

        // Idle sits lowest at -2 and Walk and the optional Run at -1. Additive Talk at 2 plays
        // over both.
        NPCAnimation[StraznikAnimations.Idle].wrapMode = WrapMode.Loop;
        NPCAnimation[StraznikAnimations.Idle].layer = -2;
        NPCAnimation[StraznikAnimations.Talk].blendMode = AnimationBlendMode.Additive;
        NPCAnimation[StraznikAnimations.Talk].wrapMode = WrapMode.Loop;
        NPCAnimation[StraznikAnimations.Talk].layer = 2;
        NPCAnimation[StraznikAnimations.Walk].wrapMode = WrapMode.Loop;
        NPCAnimation[StraznikAnimations.Walk].layer = -1;
        if (NPCAnimation[StraznikAnimations.Run] != null)
        {
            NPCAnimation[StraznikAnimations.Run].wrapMode = WrapMode.Loop;
            NPCAnimation[StraznikAnimations.Run].layer = -1;
        }
        // Stopping every clip first clears anything left playing on a reused object before Idle
        // starts.
        NPCAnimation.Stop();
        NPCAnimation.Play(StraznikAnimations.Idle);

        AttachObject();
        // Idle cutscenes take ids start, start+1 and start+2, and the behaviour's i-th entry is
        // renumbered to start+i. For example, start 300 gives 300, 301 and 302, so its first three
        // entries match the registered cutscenes.
        if (HasIdleBehaviour && idleCutsceneIdStart > 0)
        {
            ManagerScript.CutsceneScript.AddCutscenes(
                CreateStraznikIdle1(idleCutsceneIdStart),
                CreateStraznikIdle2(idleCutsceneIdStart + 1),
                CreateStraznikIdle3(idleCutsceneIdStart + 2));

            EnableIdle = true;
            var idlebehaviour = IdleBehaviourScript as CutsceneIdleBehaviour;
            if (idlebehaviour != null)
            {
                for (int i = 0; i < idlebehaviour.Cutscenes.Length; i++)
                {
                    idlebehaviour.Cutscenes[i].CutsceneId = idleCutsceneIdStart + i;
                }
            }
        }

        // Look-at clips are optional and are set to ping-pong on layer -1 when present.
        if (NPCAnimation[IKAnimations.LookAtSpine] != null)
        {
            NPCAnimation[IKAnimations.LookAtSpine].wrapMode = WrapMode.PingPong;
            NPCAnimation[IKAnimations.LookAtSpine].layer = -1;
        }
        if (NPCAnimation["lookat_head"] != null)
        {
            NPCAnimation[IKAnimations.LookAtHead].wrapMode = WrapMode.PingPong;
            NPCAnimation[IKAnimations.LookAtHead].layer = -1;
        }
    }

    #region Albums
    /// <summary>
    /// Each idle album plays one fidget clip as an ambient cutscene with no walk step.
    /// </summary>
    protected RootCutscene CreateStraznikIdle1(int id)
    {
        return new RootCutscene(id, CutsceneFlags.AmbientCutscene,
            new ActorAnimation(new AnimationClipInfo(Item, StraznikAnimations.ZabawaPala)));
    }

    protected RootCutscene CreateStraznikIdle2(int id)
    {
        return new RootCutscene(id, CutsceneFlags.AmbientCutscene,
            new ActorAnimation(new AnimationClipInfo(Item, StraznikAnimations.Odznaka)));
    }

    protected RootCutscene CreateStraznikIdle3(int id)
    {
        return new RootCutscene(id, CutsceneFlags.AmbientCutscene, new ActorAnimation(new AnimationClipInfo(Item, StraznikAnimations.DrapiePoslada)));
    }
    #endregion
}
