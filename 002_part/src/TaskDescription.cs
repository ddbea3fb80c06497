/*
 * Holds one task entry: its text, looked up by message id or given directly, its task id, and the
 * UI objects bound to it. Setup attaches the text object, marker, collider and sound event after
 * construction and returns the same instance, so it can be chained onto a constructor.
 */
using UnityEngine;

public class TaskDescription
{
    public int MessageId;
    public string Message;

    public int TaskId;

    public ObserverCollider TaskCollider;
    public GUIText MessageGUI;
    public GUIText SkreslenieGUI;
    public GameObject Marker;

    public int SoundEventId;

    public int lines;

    /// <summary>
    /// The item value becomes the task id, and its message comes from the id's table entry.
    /// </summary>
    public TaskDescription(AdventureItemType item, int id)
        : this(id, null, (int)item)
    {
    }

    public TaskDescription(int id, GUIText skresl, int taskId)
    {
        MessageId = id;
        Message = AdventureManager.Instance.Messages.Messages[id];

        TaskId = taskId;

        SkreslenieGUI = skresl;
        lines = 0;
    }

    public TaskDescription(string message, GUIText skresl, int taskId, int linesCount)
    {
        Message = message;

        TaskId = taskId;

        SkreslenieGUI = skresl;

        lines = linesCount;
    }

    /// <summary>
    /// Also resets lines to 0, overriding a count given to the string constructor.
    /// </summary>
    public TaskDescription Setup(GUIText task, GameObject znacznik, ObserverCollider obsCol, int sndEvtId)
    {
        MessageGUI = task;
        Marker = znacznik;
        TaskCollider = obsCol;
        SoundEventId = sndEvtId;
        lines = 0;
        return this;
    }
}
