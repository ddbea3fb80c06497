/*
 * Serializable record for one slot that pairs saved data (validity, location, episode,
 * description, date) with the scene objects that show and select it.
 */
using UnityEngine;
using System;

/// <summary>
/// Save/load storage slot.
/// </summary>
[Serializable]
public class StorageSlot {

    public StorageSlot() { }

	public bool Valid;

    public Location location;

    public Episode episode;

    public string description;

	public long date;

	public ObserverCollider touch;

	public GUIText uiMessage;
    public SpriteText uiMessageST;

    public Animation2D locAnn;

    public GameObject parent;

    public GameObject GUITextHelper;
}
