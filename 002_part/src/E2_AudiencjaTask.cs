/// <summary>
/// A task item whose state moves from not spawned to in progress on Verb_E2_AudiencjaTask_Start,
/// then to finished on Verb_E2_AudiencjaTask_Done; it saves nothing beyond the base task and does
/// nothing on entering a location.
/// </summary>
[AdventureItemAttribute(AdventureItemType.E2_AudiencjaTask)]
public class E2_AudiencjaTask : AdventureTask {
    public E2_AudiencjaTask() : base(SoundSystemEvents.TasksSpeech.Tasks.task_06, 1, AdventureItemType.E2_AudiencjaTask) {
    }
    public E2_AudiencjaTask(GameBinaryReader reader) : base(reader) {
    }
    public override void Write(GameBinaryWriter writer) {
        base.Write(writer);
    }
    [Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_AudiencjaTask_Start, AdventureState.TaskInProgress)]
    [Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_AudiencjaTask_Done, AdventureState.TaskFinished)]
    public void AvailableTrasitions(StateEventArgs args) {
        // Runs on both listed transitions, so the finishing one also goes through
        // _EnterTaskInProgress.
        _EnterTaskInProgress(args);
    }
    [Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
    public void EnterLocation(Location location) {
    }
    [Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
    public void LeaveLocation(Location location) {
        // Leaving a location drops the manager and cutscene references.
        ManagerScript = null;
        CutsceneScript = null;
    }
}
