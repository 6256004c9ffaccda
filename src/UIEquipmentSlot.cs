/*
 * Overrides observedItem and Replace so that this UI slot shows and swaps the item held in one
 * slot of an equipment component.
 */
using UnityEngine;

/// <summary>
/// This script handles the observing of a single inventory storage action through NGUI.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	/// <summary>
	/// Reference to the equipment that supplies the item.
	/// </summary>

	public InvEquipment equipment;

	/// <summary>
	/// Slot to use to supply the item.
	/// </summary>

	public InvBaseItem.Slot slot;

	/// <summary>
	/// Get the item that should be observed.
	/// </summary>

	override protected InvGameItem observedItem
	{
		get
		{
			// Reads as empty when no equipment is assigned.
			return (equipment != null) ? equipment.GetItem(slot) : null;
		}
	}

	/// <summary>
	/// Try to replace the observed item.
	/// </summary>

	override protected InvGameItem Replace (InvGameItem item)
	{
		// With no equipment, the offered item is returned unchanged and nothing is stored.
		return (equipment != null) ? equipment.Replace(slot, item) : item;
	}
}
