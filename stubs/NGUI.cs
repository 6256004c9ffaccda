// Stand-in for NGUI, the UI library the screens use: widgets, a position tween and the inventory
// types the example inventory scripts need. Written from the game's calls; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UISprite : MonoBehaviour { public float fillAmount = 1; }

public class UILabel : MonoBehaviour { public string text = ""; }

public class UIPlaySound : MonoBehaviour { public float volume = 1; }

// Moves its object's localPosition to a target over a duration.
public class TweenPosition : MonoBehaviour
{
	public Vector3 from, to;
	public float duration, elapsed;

	public static TweenPosition Begin (GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tw = go.GetComponent<TweenPosition>();
		if (tw == null) tw = go.AddComponent<TweenPosition>();
		tw.from = go.transform.localPosition;
		tw.to = pos;
		tw.duration = duration;
		tw.elapsed = 0;
		return tw;
	}

	void Update ()
	{
		if (elapsed >= duration) return;
		elapsed += Time.deltaTime;
		float f = elapsed >= duration ? 1 : elapsed / duration;
		transform.localPosition = from + (to - from) * f;
	}
}

public static class NGUITools
{
	// Both ends included.
	public static int RandomRange (int min, int max) { return Random.Range(min, max + 1); }
}

public class InvBaseItem
{
	public enum Slot { None, Weapon, Shield, Body }
	public int id;
	public string name;
	public Slot slot;
	public int minItemLevel = 1, maxItemLevel = 50;
	// Prefab attached to the matching InvAttachmentPoint when equipped.
	public GameObject attachment;
}

public class InvGameItem
{
	// Quality levels 0 to 11.
	public enum Quality { }
	public int id;
	public InvBaseItem baseItem;
	public Quality quality;
	public int itemLevel = 1;
	public InvGameItem (int id, InvBaseItem bi) { this.id = id; baseItem = bi; }
	public override string ToString () { return baseItem.name + " q" + (int)quality + " lv" + itemLevel; }
}

public class InvDatabase : MonoBehaviour
{
	public static List<InvDatabase> list = new List<InvDatabase>();
	public List<InvBaseItem> items = new List<InvBaseItem>();

	void Awake () { list.RemoveAll(d => d == null); list.Add(this); }

	public static InvBaseItem FindByID (int id)
	{
		foreach (InvDatabase db in list)
			if (db != null) foreach (InvBaseItem it in db.items) if (it.id == id) return it;
		return null;
	}
}

public class InvEquipment : MonoBehaviour
{
	public Dictionary<InvBaseItem.Slot, InvGameItem> items = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	public InvGameItem Equip (InvGameItem item) { return Replace(item.baseItem.slot, item); }

	public InvGameItem GetItem (InvBaseItem.Slot slot) { InvGameItem i; items.TryGetValue(slot, out i); return i; }

	// Puts the item in the slot and returns what was there; an item of another slot is refused.
	public InvGameItem Replace (InvBaseItem.Slot slot, InvGameItem item)
	{
		if (item != null && item.baseItem.slot != slot) return item;
		InvGameItem old = GetItem(slot);
		items[slot] = item;
		foreach (InvAttachmentPoint ip in GetComponentsInChildren<InvAttachmentPoint>())
			if (ip.slot == slot) ip.Attach(item != null ? item.baseItem.attachment : null);
		return old;
	}
}

public class UIItemStorage : MonoBehaviour
{
	public List<InvGameItem> items = new List<InvGameItem>();

	public InvGameItem GetItem (int slot) { return slot < items.Count ? items[slot] : null; }

	public InvGameItem Replace (int slot, InvGameItem item)
	{
		while (items.Count <= slot) items.Add(null);
		InvGameItem old = items[slot];
		items[slot] = item;
		return old;
	}
}

// A click swaps the slot's item with the item in hand.
public abstract class UIItemSlot : MonoBehaviour
{
	static InvGameItem held;
	abstract protected InvGameItem observedItem { get; }
	abstract protected InvGameItem Replace (InvGameItem item);
	void OnClick () { held = Replace(held); }
}
