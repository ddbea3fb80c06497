/// <summary>
/// Task item for E2_GdzieReksioTask, created with speech event task_03 and the value 3; save and
/// load defer to AdventureTask, Start and Done both reach _EnterTaskInProgress, and leaving a
/// location clears ManagerScript and CutsceneScript.
/// </summary>
[AdventureItemAttribute(AdventureItemType.E2_GdzieReksioTask)]
public class E2_GdzieReksioTask : AdventureTask {
    public E2_GdzieReksioTask() : base(SoundSystemEvents.TasksSpeech.Tasks.task_03, 3, AdventureItemType.E2_GdzieReksioTask) {
    }
    public E2_GdzieReksioTask(GameBinaryReader reader) : base(reader) {
    }
    public override void Write(GameBinaryWriter writer) {
        base.Write(writer);
    }
    /// <summary>
    /// The Done transition is listed first here; both attributes still name the same handler.
    /// </summary>
    [Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_GdzieReksioTask_Done, AdventureState.TaskFinished)]
    [Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_GdzieReksioTask_Start, AdventureState.TaskInProgress)]
    public void AvailableTrasitions(StateEventArgs args) {
        _EnterTaskInProgress(args);
    }
    [Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
    public void EnterLocation(Location location) {
    }
    [Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
    public void LeaveLocation(Location location) {
        ManagerScript = null;
        CutsceneScript = null;
    }
}
