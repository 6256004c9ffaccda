/*
 * Overrides observedItem and Replace so that this UI slot shows and swaps the item at one integer
 * index of a UI item storage.
 */
using UnityEngine;

/// <summary>
/// This script handles the observing of a single inventory storage action through NGUI.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	/// <summary>
	/// Reference to the item storage that supplies the item.
	/// </summary>

	public UIItemStorage storage;

	/// <summary>
	/// Slot to use to supply the item.
	/// </summary>

	public int slot = 0;

	/// <summary>
	/// Get the item that should be observed.
	/// </summary>

	override protected InvGameItem observedItem
	{
		get
		{
			// Reads as empty when no storage is assigned.
			return (storage != null) ? storage.GetItem(slot) : null;
		}
	}

	/// <summary>
	/// Try to replace the observed item.
	/// </summary>

	override protected InvGameItem Replace (InvGameItem item)
	{
		// With no storage, the offered item is returned unchanged and nothing is stored.
		return (storage != null) ? storage.Replace(slot, item) : item;
	}
}
