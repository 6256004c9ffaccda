// NGUI's inventory example scripts in the inventory scene.
using UnityEngine;
using Xunit;

public class InventoryTests
{
	[Fact]
	public void EquipAttachAndSwapItems ()
	{
		G.Fresh ();
		G.Run ("load inventory", "frames 1");
		InvEquipment eq = G.C<InvEquipment> ("character");
		Assert.Equal ("jian", eq.GetItem (InvBaseItem.Slot.Weapon).baseItem.name);
		Assert.Equal ("kaijia", eq.GetItem (InvBaseItem.Slot.Body).baseItem.name);
		Assert.Null (eq.GetItem (InvBaseItem.Slot.Shield));
		Assert.Null (G.C<EquipItems> ("character"));
		// The weapon model is a root copy made through Instantiate, which adds the "(Clone)"
		// suffix, and it now hangs under pointWeapon.
		Assert.Equal ("pointWeapon", G.O ("jian(Clone)").transform.parent.gameObject.name);
		Assert.InRange (eq.GetItem (InvBaseItem.Slot.Weapon).itemLevel, 1, 10);

		// the weapon goes from the equipment slot to the hand, then into storage
		G.Run ("click UIEquipmentSlot OnClick");
		Assert.Null (eq.GetItem (InvBaseItem.Slot.Weapon));
		// Taking the weapon off also takes its model out of the scene.
		Assert.Null (G.O ("jian(Clone)"));
		G.Run ("click UIStorageSlot OnClick");
		Assert.Equal ("jian", G.C<UIItemStorage> ("UIItemStorage").GetItem (0).baseItem.name);
		G.Run ("click UIStorageSlot OnClick", "click UIEquipmentSlot OnClick");
		Assert.Equal ("jian", eq.GetItem (InvBaseItem.Slot.Weapon).baseItem.name);
		Assert.NotNull (G.O ("jian(Clone)"));

		// The test counts on twenty random equips filling the shield slot at least once; a single
		// dun(Clone) shows that each new shield leaves no earlier model behind.
		for (int i = 0; i < 20; i++) G.Run ("click EquipRandomItem OnClick");
		Assert.NotNull (eq.GetItem (InvBaseItem.Slot.Shield));
		Assert.Equal (1, G.Count ("dun(Clone)"));
	}
}
