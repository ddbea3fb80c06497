/// <summary>
/// Task item for E2_HaczykTask with speech event task_01 and the value 3: saving and loading defer
/// to AdventureTask, Start and Done share a handler that calls _EnterTaskInProgress, entering
/// ItemLocation calls InitTask, and leaving any location clears ManagerScript and CutsceneScript.
/// </summary>
[AdventureItemAttribute(AdventureItemType.E2_HaczykTask)]
public class E2_HaczykTask : AdventureTask {
    public E2_HaczykTask() : base(SoundSystemEvents.TasksSpeech.Tasks.task_01, 3, AdventureItemType.E2_HaczykTask) {
    }
    public E2_HaczykTask(GameBinaryReader reader) : base(reader) {
    }
    public override void Write(GameBinaryWriter writer) {
        base.Write(writer);
    }
    [Trigger(AdventureState.TaskInProgress, AdventureTrigger.Verb_E2_HaczykTask_Done, AdventureState.TaskFinished)]
    [Trigger(AdventureState.ItemNotSpawnedYet, AdventureTrigger.Verb_E2_HaczykTask_Start, AdventureState.TaskInProgress)]
    public void AvailableTrasitions(StateEventArgs args) {
        _EnterTaskInProgress(args);
    }
    [Verb(AdventureVerb.EnterLocation, AdventureState.Any)]
    public void EnterLocation(Location location) {
        // Setup runs only when the player enters the location this task belongs to.
        if (location == ItemLocation) {
            InitTask();
        }
    }
    /// <summary>
    /// Private and called only from EnterLocation, once per entry into ItemLocation.
    /// </summary>
    private void InitTask() {
    }
    [Verb(AdventureVerb.LeaveLocation, AdventureState.Any)]
    public void LeaveLocation(Location location) {
        ManagerScript = null;
        CutsceneScript = null;
    }
}
