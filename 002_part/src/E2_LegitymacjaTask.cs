/// <summary>
/// Task item for E2_LegitymacjaTask, created with speech event task_12 and the value 3; its saved
/// state is the AdventureTask one, and leaving any location clears ManagerScript and
/// CutsceneScript.
/// </summary>
[AdventureItemAttribute(AdventureItemType.E2_LegitymacjaTask)]
public class E2_LegitymacjaTask : AdventureTask {
    public E2_LegitymacjaTask() : base(SoundSystemEvents.TasksSpeech.Tasks.task_12, 3, AdventureItemType.E2_LegitymacjaTask) {
    }
    public E2_LegitymacjaTask(GameBinaryReader reader) : base(reader) {
    }
    public override void Write(GameBinaryWriter writer) {
        base.Write(writer);
    }
    [Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_LegitymacjaTask_Start, AdventureState.TaskInProgress)]
    [Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_LegitymacjaTask_Done, AdventureState.TaskFinished)]
    public void AvailableTrasitions(StateEventArgs args) {
        // Runs for both declared transitions, so _EnterTaskInProgress is called on Done as well as
        // on Start.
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
