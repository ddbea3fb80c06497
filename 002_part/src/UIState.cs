/*
 * Defines game UI operations that share IUIBaseOperation: Start begins the effect, Update returns
 * true while the operation is still running, and Write stores a type tag followed by any index the
 * operation needs. The tags are 0 open, 1 close, 2 scroll, 3 make visible, 4 add, 5 update and 6
 * remove. The GameBinaryReader constructors read only the value after the tag. Items are stored by
 * their index in GameUI.ItemButtons, so reading them back depends on the same button array.
 */
using System;
using UnityEngine;

public class UIOpenOperation : IUIBaseOperation
{
    private GameUI gameUI;

    public UIOpenOperation()
    {
        gameUI = AdventureManager.Instance.GameUI;
    }

    #region IUIBaseOperation Members

    public void Start()
    {
        if (gameUI.UIState == GameUIState.Hidden)
            gameUI.UIState = GameUIState.Showing;
    }

    /// <summary>
    /// Asks for showing again whenever the state is back to Hidden, and reports running until
    /// GameUI reaches Visible.
    /// </summary>
    public bool Update()
    {
        if (gameUI.UIState == GameUIState.Hidden)
            gameUI.UIState = GameUIState.Showing;
        return gameUI.UIState != GameUIState.Visible;
    }

    public void Write(GameBinaryWriter writer)
    {
        writer.Write(0);
    }

    #endregion
}

// close ui
public class UICloseOperation : IUIBaseOperation
{
    private GameUI gameUI;

    public UICloseOperation()
    {
        gameUI = AdventureManager.Instance.GameUI;
    }

    #region IUIBaseOperation Members

    public void Start()
    {
        if (gameUI.UIState == GameUIState.Visible)
            gameUI.UIState = GameUIState.Hiding;
    }

    /// <summary>
    /// Mirror of the open operation: it asks for hiding while Visible and reports running until the
    /// state is Hidden.
    /// </summary>
    public bool Update()
    {
        if (gameUI.UIState == GameUIState.Visible)
            gameUI.UIState = GameUIState.Hiding;

        return gameUI.UIState != GameUIState.Hidden;
    }

    public void Write(GameBinaryWriter writer)
    {
        writer.Write(1);
    }

    #endregion
}

//  scroll
public class UIScrollToOperation : IUIBaseOperation
{
    private GameUI gameUI;

    /// <summary>
    /// Item index passed to ScrollToItem; it is written after tag 2.
    /// </summary>
    private int position;

    private float targetPosition;

    public UIScrollToOperation(int startPos)
    {
        gameUI = AdventureManager.Instance.GameUI;
        position = startPos;
    }

    public UIScrollToOperation(GameBinaryReader reader)
    {
        gameUI = AdventureManager.Instance.GameUI;
        position = reader.ReadInt32();
    }

    #region IUIBaseOperation Members

    public void Start()
    {
        gameUI.ScrollToItem(position);
        // Only the first button's target x is tracked, and the operation ends once that button is
        // within 0.1 units of it.
        targetPosition = gameUI.targetPositions[0];
    }

    public bool Update()
    {
        if (Mathf.Abs(targetPosition -
            gameUI.ItemButtons[0].GetLocalPosition().x) <= 0.1f)
            return false;
        else
            return true;
    }

    public void Write(GameBinaryWriter writer)
    {
        writer.Write(2);
        writer.Write(position);
    }

    #endregion
}

// make sure is visible
public class UIMakeSureIsVisibleOperation : IUIBaseOperation
{
    private GameUI gameUI;
    private UIItem uiItem;

    private float targetPosition;

    private bool isPlaying;

    public UIMakeSureIsVisibleOperation(UIItem item)
    {
        gameUI = AdventureManager.Instance.GameUI;
        uiItem = item;
    }

    public UIMakeSureIsVisibleOperation(GameBinaryReader reader)
    {
        gameUI = AdventureManager.Instance.GameUI;
        int position = reader.ReadInt32();
        // A negative index leaves uiItem null.
        if (position >= 0)
            uiItem = AdventureManager.Instance.GameUI.ItemButtons[position];
    }

    #region IUIBaseOperation Members

    /// <summary>
    /// Does nothing if the item is not in ItemButtons or already lies between FirstVisible and
    /// LastVisible. Otherwise it scrolls so the item sits three slots after the first shown slot,
    /// clamped so the strip does not run past its end.
    /// </summary>
    public void Start()
    {
        int index = Array.IndexOf(gameUI.ItemButtons, uiItem);
        if (index == -1)
        {
            isPlaying = false;
            return;
        }

        if (index >= gameUI.FirstVisible && index <= gameUI.LastVisible)
        {
            isPlaying = false;
            return;
        }

        isPlaying = true;
        // Example with 12 buttons and 5 shown: item 10 gives Clamp(7, 0, 7) = 7, and item 2 gives
        // Clamp(-1, 0, 7) = 0.
        index = Mathf.Clamp(index - 3, 0, gameUI.ItemButtons.Length -
            AdventureManager.Instance.CurrentScene.GameUI.ItemsCount);

        if (Debugger.GameUIDebugger)
            Debug.Log("Scrolling to " + index);

        gameUI.ScrollToItem(index);
        targetPosition = gameUI.targetPositions[0];
    }

    public bool Update()
    {
        // Finishes at once when Start skipped scrolling.
        if (!isPlaying)
            return false;

        if (Mathf.Abs(targetPosition -
            gameUI.ItemButtons[0].GetLocalPosition().x) <= 0.1f)
            return false;
        else
            return true;
    }

    public void Write(GameBinaryWriter writer)
    {
        writer.Write(3);
        // An item no longer in ItemButtons is written as -1, which the reader constructor reads
        // back as no item.
        writer.Write(Array.IndexOf(gameUI.ItemButtons, uiItem));
    }

    #endregion
}

// add item
public class UIAddItemOperation : IUIBaseOperation
{
    private GameUI gameUI;

    private UIItem Item;

    public UIAddItemOperation(UIItem item)
    {
        gameUI = AdventureManager.Instance.GameUI;
        Item = item;
    }

    public UIAddItemOperation(GameBinaryReader reader)
    {
        gameUI = AdventureManager.Instance.GameUI;
        int index = reader.ReadInt32();
        // No negative check is made here, unlike the make-visible reader, so the index read must
        // be a valid ItemButtons slot.
        Item = AdventureManager.Instance.GameUI.ItemButtons[index];
    }

    #region IUIBaseOperation Members

    public void Start()
    {
        // Plays the new-item sound and shows the item; since Update returns false, the operation
        // ends without waiting for the show effect.
        SoundSystem.Instance.PlayEventOnce(SoundSystemEvents.TasksSpeech.Tasks.snd_nowy_przedmiot);
        Item.ShowItem(true);
    }

    public bool Update()
    {
        return false;
    }

    public void Write(GameBinaryWriter writer)
    {
        writer.Write(4);
        writer.Write(Array.IndexOf(gameUI.ItemButtons, Item));
    }

    #endregion
}

// update item
public class UIUpdateItemOperation : IUIBaseOperation
{
    private GameUI gameUI;

    private UIItem Item;

    public UIUpdateItemOperation(UIItem item)
    {
        gameUI = AdventureManager.Instance.GameUI;
        Item = item;
    }

    public UIUpdateItemOperation(GameBinaryReader reader)
    {
        gameUI = AdventureManager.Instance.GameUI;
        int index = reader.ReadInt32();
        Item = AdventureManager.Instance.GameUI.ItemButtons[index];
    }

    #region IUIBaseOperation Members

    public void Start()
    {
        // Refreshes the button graphics from the item's AdventureItem type, then zero-scales the
        // button and shows it again; Update returns false, so it completes at once.
        gameUI.UpdateButtonGfx(AdventureManager.Instance.GetAdventureItem((AdventureItemType)Item.AdventureItem));
        Item.SetLocalScale(Vector3.zero);
        Item.ShowItem(true);
    }

    public bool Update()
    {
        return false;
    }

    public void Write(GameBinaryWriter writer)
    {
        writer.Write(5);
        writer.Write(Array.IndexOf(gameUI.ItemButtons, Item));
    }

    #endregion
}

public class UIRemoveItemOperation : IUIBaseOperation
{
    private GameUI gameUI;

    private UIItem Item;

    private UIEffect effect;

    private bool isPlaying;

    public UIRemoveItemOperation(UIItem item)
    {
        gameUI = AdventureManager.Instance.GameUI;
        Item = item;
    }

    public UIRemoveItemOperation(GameBinaryReader reader)
    {
        gameUI = AdventureManager.Instance.GameUI;
        int index = reader.ReadInt32();
        Item = AdventureManager.Instance.GameUI.ItemButtons[index];
    }

    #region IUIBaseOperation Members

    /// <summary>
    /// The item is removed from GameUI only when the hide effect raises EffectFinished, and Update
    /// reports running until then.
    /// </summary>
    public void Start()
    {
        isPlaying = true;
        effect = Item.ShowItem(false);
        effect.EffectFinished += effect_EffectFinished;
    }

    private void effect_EffectFinished(UIEffect effect)
    {
        // Stops a second EffectFinished call from removing the item twice.
        if (isPlaying)
        {
            isPlaying = false;
            gameUI.RemoveItemNow(Item);
        }
    }

    public bool Update()
    {
        return
            isPlaying;
    }

    public void Write(GameBinaryWriter writer)
    {
        writer.Write(6);
        writer.Write(Array.IndexOf(gameUI.ItemButtons, Item));
    }

    #endregion
}
