/// <summary>
/// A task item that goes from not spawned to in progress on Verb_E2_PieniadzeTask_Start, then to
/// finished on Verb_E2_PieniadzeTask_Done. Entering the finished state also fires
/// Verb_E2_PlakatyTask_Done and Verb_E2_SortowanieTask_Done, each only if TriggerEnabled reports it
/// not yet enabled.
/// </summary>
[AdventureItemAttribute(AdventureItemType.E2_PieniadzeTask)]
public class E2_PieniadzeTask : AdventureTask {
    public E2_PieniadzeTask() : base(SoundSystemEvents.TasksSpeech.Tasks.task_14, 3, AdventureItemType.E2_PieniadzeTask) {
    }
    public E2_PieniadzeTask(GameBinaryReader reader) : base(reader) {
    }
    public override void Write(GameBinaryWriter writer) {
        base.Write(writer);
    }
    [Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_PieniadzeTask_Done, AdventureState.TaskFinished)]
    [Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_PieniadzeTask_Start, AdventureState.TaskInProgress)]
    public void AvailableTrasitions(StateEventArgs args) {
        _EnterTaskInProgress(args);
    }
    [State(AdventureState.TaskFinished, StateMode.Enter)]
    public void TaskFinished(StateEventArgs args) {
        // The TriggerEnabled check skips a trigger that is already enabled, so neither is fired
        // again from here.
        if (!ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E2_PlakatyTask_Done)) {
            ManagerScript.Trigger(AdventureTrigger.Verb_E2_PlakatyTask_Done);
        }
        if (!ManagerScript.TriggerEnabled(AdventureTrigger.Verb_E2_SortowanieTask_Done)) {
            ManagerScript.Trigger(AdventureTrigger.Verb_E2_SortowanieTask_Done);
        }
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
