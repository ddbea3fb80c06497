/// <summary>
/// Task item for E2_GdzieWiezienieTask, created with speech event task_05 and the value 1; its
/// saved form is the base one, one handler calling _EnterTaskInProgress serves both Start and Done,
/// and LeaveLocation clears both scene-script references.
/// </summary>
[AdventureItemAttribute(AdventureItemType.E2_GdzieWiezienieTask)]
public class E2_GdzieWiezienieTask : AdventureTask {
    /// <summary>
    /// Passes the value 1 where the other E2 tasks shown pass 2 or 3.
    /// </summary>
    public E2_GdzieWiezienieTask() : base(SoundSystemEvents.TasksSpeech.Tasks.task_05, 1, AdventureItemType.E2_GdzieWiezienieTask) {
    }
    public E2_GdzieWiezienieTask(GameBinaryReader reader) : base(reader) {
    }
    public override void Write(GameBinaryWriter writer) {
        base.Write(writer);
    }
    [Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_GdzieWiezienieTask_Done, AdventureState.TaskFinished)]
    [Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_GdzieWiezienieTask_Start, AdventureState.TaskInProgress)]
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
