/// <summary>
/// Task item for E2_PlakatyTask with speech event task_15 and the value 3: save and load go through
/// AdventureTask, and one handler calling _EnterTaskInProgress serves both the Start and Done
/// transitions.
/// </summary>
[AdventureItemAttribute(AdventureItemType.E2_PlakatyTask)]
public class E2_PlakatyTask : AdventureTask {
    public E2_PlakatyTask() : base(SoundSystemEvents.TasksSpeech.Tasks.task_15, 3, AdventureItemType.E2_PlakatyTask) {
    }
    public E2_PlakatyTask(GameBinaryReader reader) : base(reader) {
    }
    public override void Write(GameBinaryWriter writer) {
        base.Write(writer);
    }
    [Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_PlakatyTask_Start, AdventureState.TaskInProgress)]
    [Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_PlakatyTask_Done, AdventureState.TaskFinished)]
    public void AvailableTrasitions(StateEventArgs args) {
        _EnterTaskInProgress(args);
    }
    [Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
    public void EnterLocation(Location location) {
    }
    [Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
    public void LeaveLocation(Location location) {
        // This class never sets these again: its EnterLocation body is empty, so both references
        // stay null after any location is left.
        ManagerScript = null;
        CutsceneScript = null;
    }
}
