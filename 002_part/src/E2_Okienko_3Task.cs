/// <summary>
/// Task item for E2_Okienko_3Task, built with speech event task_07 and the value 3; Start and Done
/// both reach _EnterTaskInProgress through one handler, and LeaveLocation drops both scene-script
/// references.
/// </summary>
[AdventureItemAttribute(AdventureItemType.E2_Okienko_3Task)]
public class E2_Okienko_3Task : AdventureTask {
    public E2_Okienko_3Task() : base(SoundSystemEvents.TasksSpeech.Tasks.task_07, 3, AdventureItemType.E2_Okienko_3Task) {
    }
    public E2_Okienko_3Task(GameBinaryReader reader) : base(reader) {
    }
    /// <summary>
    /// Overrides only to call base.Write, so the saved layout is the base one and the reader
    /// constructor needs nothing more.
    /// </summary>
    public override void Write(GameBinaryWriter writer) {
        base.Write(writer);
    }
    [Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_Okienko_3Task_Start, AdventureState.TaskInProgress)]
    [Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_Okienko_3Task_Done, AdventureState.TaskFinished)]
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
