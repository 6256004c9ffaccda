/*
 * On click, equips a random item from the first database onto the assigned equipment, with random
 * quality and a level inside the item's own range.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Example script showing how to grab a random item from an inventory database.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;

		// Grab the list of all items
		List<InvBaseItem> items = InvDatabase.list[0].items;
		// Returning here avoids indexing items[0] when Random.Range(0, 0) yields 0 on an empty
		// list.
		if (items.Count == 0) return;

		const int maxQuality = 12;

		int rnd = Random.Range(0, items.Count);
		InvBaseItem bi = items[rnd];

		InvGameItem item = new InvGameItem(rnd, bi);
		item.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
		item.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);

		equipment.Equip(item);
	}
}
