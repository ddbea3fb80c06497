/// <summary>
/// Task item for E2_FotaBurmistrza with speech event task_18 and the value 3: the state machine
/// moves it from ItemNotSpawnedYet to TaskInProgress to TaskFinished, and both steps call
/// _EnterTaskInProgress through the same handler.
/// </summary>
[AdventureItemAttribute(AdventureItemType.E2_FotaBurmistrza)]
public class E2_FotaBurmistrza : AdventureTask {
    public E2_FotaBurmistrza() : base(SoundSystemEvents.TasksSpeech.Tasks.task_18, 3, AdventureItemType.E2_FotaBurmistrza) {
    }
    public E2_FotaBurmistrza(GameBinaryReader reader) : base(reader) {
    }
    public override void Write(GameBinaryWriter writer) {
        base.Write(writer);
    }
    [Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_FotaBurmistrza_Start, AdventureState.TaskInProgress)]
    [Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_FotaBurmistrza_Done, AdventureState.TaskFinished)]
    public void AvailableTrasitions(StateEventArgs args) {
        _EnterTaskInProgress(args);
    }
    [Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
    public void EnterLocation(Location location) {
    }
    /// <summary>
    /// AdventureState.Any: runs in every state and for whichever location is left, without
    /// comparing it to ItemLocation.
    /// </summary>
    [Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
    public void LeaveLocation(Location location) {
        ManagerScript = null;
        CutsceneScript = null;
    }
}
