using UnityEngine;

/// <summary>
/// One button of the inventory bar: the graphics that an AdventureItem makes for the bar (Items:
/// the backing first, whose ObserverCollider is the Button, then the picture and its overlays),
/// moved, turned, scaled, layered and faded together. The button keeps its place, layer, renderer
/// flag and material, so they carry over when UpdateItem swaps the graphics.
/// </summary>
public class UIItem
{
	public Animation2D[] Items;
	public ObserverCollider Button;
	/// <summary>
	/// The item's AdventureItemType as an int.
	/// </summary>
	public int AdventureItem;

	private GameUI gameUI;
	private Vector3 position;
	private int layer;
	private bool rendererEnabled;
	private Material material;

	public UIItem(GameUI ui)
	{
		gameUI = ui;
	}

	public bool RendererEnabled
	{
		get { return rendererEnabled; }
		set
		{
			rendererEnabled = value;
			for (int i = 0; i < Items.Length; i++) {
				Items[i].renderer.enabled = value;
			}
		}
	}

	/// <summary>
	/// The material that all graphics of the button draw with: GameUI's defaultUI, or a copy from
	/// its pool while the button fades or turns at an edge of the bar.
	/// </summary>
	public Material SharedMaterial
	{
		get { return material; }
		set
		{
			material = value;
			for (int i = 0; i < Items.Length; i++) {
				Items[i].renderer.sharedMaterial = value;
			}
		}
	}

	public void SetItem(AdventureItem item)
	{
		CreateGraphics(item);
		layer = Items[0].gameObject.layer;
		rendererEnabled = Items[0].renderer.enabled;
	}

	/// <summary>
	/// Makes the item's graphics anew, in place of the old ones (released here when the caller has
	/// not), and gives them the button's place, layer and renderer flag.
	/// </summary>
	public void UpdateItem(AdventureItem item)
	{
		item.ReleaseUI(Items);
		CreateGraphics(item);
		SetLocalPosition(position);
		SetLayer(layer);
		RendererEnabled = rendererEnabled;
	}

	private void CreateGraphics(AdventureItem item)
	{
		AdventureItem = (int)item.Item;
		Items = item.CreateUI();
		Button = Items[0].GetComponent(typeof(ObserverCollider)) as ObserverCollider;
		SharedMaterial = gameUI.defaultUI;
	}

	/// <summary>
	/// x and y of the button on the bar; z is 0, each graphic keeps its own depth.
	/// </summary>
	public Vector3 GetLocalPosition()
	{
		return position;
	}

	public void SetLocalPosition(float x, float y)
	{
		SetLocalPosition(new Vector3(x, y, 0f));
	}

	public Vector3 SetLocalPosition(float x)
	{
		return SetLocalPosition(new Vector3(x, position.y, 0f));
	}

	public Vector3 SetLocalPosition(Vector3 pos)
	{
		position = new Vector3(pos.x, pos.y, 0f);
		for (int i = 0; i < Items.Length; i++) {
			Vector3 p = Items[i].transform.localPosition;
			p.x = pos.x;
			p.y = pos.y;
			Items[i].transform.localPosition = p;
		}
		return position;
	}

	public void SetLocalRotation(Quaternion rot)
	{
		for (int i = 0; i < Items.Length; i++) {
			Items[i].transform.localRotation = rot;
		}
	}

	public void SetLocalRotation(Vector3 euler)
	{
		SetLocalRotation(Quaternion.Euler(euler));
	}

	public void SetLocalScale(Vector3 scale)
	{
		for (int i = 0; i < Items.Length; i++) {
			Items[i].transform.localScale = scale;
		}
	}

	public int GetLayer()
	{
		return layer;
	}

	public void SetLayer(int newLayer)
	{
		layer = newLayer;
		for (int i = 0; i < Items.Length; i++) {
			Items[i].gameObject.layer = newLayer;
		}
	}

	/// <summary>
	/// Grows the button in (true) or shrinks it away (false). All graphics take the same time, so
	/// the effect returned, that of the last graphic, ends with the others.
	/// </summary>
	public UIEffect ShowItem(bool show)
	{
		return PlayEffect(show ? UIEffectType.ItemShow : UIEffectType.ItemHide);
	}

	public void FocusItem(bool focus)
	{
		PlayEffect(focus ? UIEffectType.ItemZoom : UIEffectType.ItemUnzoom);
	}

	public void SelectItem(bool select)
	{
		PlayEffect(select ? UIEffectType.ItemSelectZoom : UIEffectType.ItemSelectUnzoom);
	}

	private UIEffect PlayEffect(UIEffectType type)
	{
		UIEffect effect = null;
		for (int i = 0; i < Items.Length; i++) {
			effect = gameUI.SetItemState(Items[i], type);
		}
		return effect;
	}
}
