/*
 * Defines an item that registers a handler bound to itself while held and stores manaCharges. Use
 * requires the owner to have at least 5 gold. It then gives the charges as mana, spends 5 gold,
 * resets the charges and conversion value, and rewrites the explanation with the new count.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class CrystalBallItem : InventoryItem {

	CrystalBallHandler handler;
	public int manaCharges;

	#region Constructors
	public CrystalBallItem() : base(
		15,
		1,
		TextManager.getTextManager().GetText("InvItemName_CrystalBall"),
		"textures/Bang",
		InventoryItemType.Magical) {

		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_CrystalBall");
		explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_CrystalBall"), 0);
		SetAllSpriteNumbers(25600);
	}
	#endregion

	#region Add/Remove Item
	public override void AddedToInventory(PlayerObject _player) {

		handler = new CrystalBallHandler(this);
		EventManager.AddHandler(handler);

		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player) {

		EventManager.RemoveHandler(handler);

		base.RemovedFromInventory(_player);
	}
	#endregion

	#region Use
	public override void UseItem() {
		// With less than 5 gold nothing happens, and base.UseItem is not called. Example: 8
		// charges and 12 gold give 8 mana and leave 7 gold once the spend event runs.
		if (owner.Gold >= 5)
		{
			owner.AddMana(manaCharges);
			manaCharges = 0;
			conversionValue = 1;
			SetExplanation();
			
			EventManager.AddEvent(new AnimBloodPowerOnEvent(new GridPos(owner.GridPosX, owner.GridPosY), 0.01f));
			EventManager.AddEvent(new SpendGoldEvent(owner, 5));
			EventManager.AddEvent(new AudioBuffEvent(0f));

			base.UseItem();
		}
	}

	public void SetExplanation() {
		 explanation = string.Format(TextManager.getTextManager().GetText("InvItemExplanation_CrystalBall"), manaCharges);
	}
	#endregion

}
