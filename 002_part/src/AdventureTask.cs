/*
 * Represents a task as an adventure item carrying a sound event id and a graphics frame index,
 * both stored after the base data. Its hint queries go to an attached TaskHint and return null
 * when none is set or the task is not in progress.
 */
using System;
using UnityEngine;
/// <summary>
/// Represents a task.
/// </summary>
[AddComponentMenu("Adventure/AdventureTask")]
public class AdventureTask : BaseAdventureItem
{
    /// <summary>
    /// Sound Event ID.
    /// </summary>
    public int TaskSoundEvent;
    /// <summary>
    /// Graphical Frame Index at the moment of the events start.
    /// </summary>
    public int GfxFrame;

    public TaskHint HintMessages;

    /// <summary>
    /// The constructor for AdventureTask.
    /// </summary>
    public AdventureTask(int soundEvent, int gfxFrame, AdventureItemType item)
        : base(Location.Any, item, ObjectType.Task, AdventureItemFlags.Default)
    {
        TaskSoundEvent = soundEvent;
        GfxFrame = gfxFrame;
    }

    /// <summary>
    /// Deserialization
    /// </summary>
    public AdventureTask(GameBinaryReader reader) : base(reader)
    {
        // Read in the same order Write stores them.
        TaskSoundEvent = reader.ReadInt32();
        GfxFrame = reader.ReadInt32();
    }

    /// <summary>
    /// Serializes to disk.
    /// </summary>
    public override void Write(GameBinaryWriter writer)
    {
        base.Write(writer);
        writer.Write(TaskSoundEvent);
        writer.Write(GfxFrame);
    }


    /// <summary>
    /// Starts this task.
    /// </summary>
    public void StartTask()
    {
    }

    /// <summary>
    /// Stops this task.
    /// </summary>
    public void EndTask()
    {
    }

    
    #region Helpers

    public bool IsTaskInProgress
    {
        get
        {
            // In progress means any state except not started, item not spawned, or finished.
            return(CurrentState != AdventureState.TaskNotStartedYet &&
                CurrentState != AdventureState.ItemNotSpawnedYet &&
                CurrentState != AdventureState.TaskFinished);
        }
    }
    public bool HasTaskFinished
    {
        get
        {
            return CurrentState == AdventureState.TaskFinished;
        }
    }

    public void _EnterTaskInProgress(StateEventArgs args)
    {
        // Non-virtual entry point that runs the virtual handler, so a subclass override is called.
        EnterTaskInProgress(args);
    }

    public virtual void EnterTaskInProgress(StateEventArgs args)
    {
        // Without hint messages, entering progress has no further effect.
        if (HintMessages == null) return;
        HintMessages.EnterTaskInProgress(args);

    }

    public TaskHintItem GetHintMessage(ref int priority, Location loc)
    {
        if (HintMessages == null)
            return null;

        if (!IsTaskInProgress)
            return null;

        // Priority is passed through by reference to the hint set.
        return HintMessages.GetHintMessage(ref priority, loc);
    }

    public TaskHintGroup[] GetHintGroup(TaskHintItem hint)
    {
        if (HintMessages == null)
            return null;

        if (!IsTaskInProgress)
            return null;

        // Null when there are no hints or the task is not in progress, as with the other queries.
        return HintMessages.GetHintGroup(hint);
    }
    public TaskHintItem Check()
    {
        if (HintMessages == null)
            return null;

        if (!IsTaskInProgress)
            return null;

        return HintMessages.CheckMessage();
    }
    #endregion
}
