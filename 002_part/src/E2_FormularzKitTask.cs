/// <summary>
/// Task item for E2_FormularzKitTask, built with speech event task_08 and the value 3; its saved
/// state is exactly AdventureTask's, its Start and Done transitions share one handler that calls
/// _EnterTaskInProgress, and LeaveLocation drops both scene-script references.
/// </summary>
[AdventureItemAttribute(AdventureItemType.E2_FormularzKitTask)]
public class E2_FormularzKitTask : AdventureTask {
    public E2_FormularzKitTask() : base(SoundSystemEvents.TasksSpeech.Tasks.task_08, 3, AdventureItemType.E2_FormularzKitTask) {
    }
    /// <summary>
    /// Reads only what base.Write saved; anything added to Write must be read here in the same
    /// order.
    /// </summary>
    public E2_FormularzKitTask(GameBinaryReader reader) : base(reader) {
    }
    public override void Write(GameBinaryWriter writer) {
        base.Write(writer);
    }
    [Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_FormularzKitTask_Start, AdventureState.TaskInProgress)]
    [Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_FormularzKitTask_Done, AdventureState.TaskFinished)]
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
