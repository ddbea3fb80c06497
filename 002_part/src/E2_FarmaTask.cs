/// <summary>
/// Task item for E2_FarmaTask: the base constructor gets speech event task_16 and the value 2,
/// saving and loading go straight through AdventureTask, one handler calls _EnterTaskInProgress for
/// both its Start and Done transitions, and leaving any location clears ManagerScript and
/// CutsceneScript.
/// </summary>
[AdventureItemAttribute(AdventureItemType.E2_FarmaTask)]
public class E2_FarmaTask : AdventureTask {
    public E2_FarmaTask() : base(SoundSystemEvents.TasksSpeech.Tasks.task_16, 2, AdventureItemType.E2_FarmaTask) {
    }
    public E2_FarmaTask(GameBinaryReader reader) : base(reader) {
    }
    /// <summary>
    /// Writes only the base fields, matching the reader constructor.
    /// </summary>
    public override void Write(GameBinaryWriter writer) {
        base.Write(writer);
    }
    [Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_FarmaTask_Start, AdventureState.TaskInProgress)]
    [Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_FarmaTask_Done, AdventureState.TaskFinished)]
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
