/*
 * Defines a usable item that starts with 2 charges. Each use registers a death protection handler
 * and spends a charge, and the item is queued for removal once charges reach zero.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class ExeBadgeItem : InventoryItem {

	#region Constructors
	public ExeBadgeItem() : base(
		1,
		1,
		TextManager.getTextManager().GetText("InvItemName_ExeBadge"),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Lockerable) {

		description = TextManager.getTextManager().GetText("InvItemDescription_ExeBadge");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_ExeBadge");
		hueShift = 0.5f;
		SetAllSpriteNumbers(9224);

		usable = true;
		Charges = 2;
	}
	#endregion

	#region Use
	public override void UseItem() {
		Charges--;
		// The clamp keeps Value from going negative when valuePerCharge is larger than what
		// remains.
		Value -= valuePerCharge;
		if (Value < 0) {
			Value = 0;
		}

		if (Charges <= 0)
		{
			EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
		}

		// Protection is granted on every use, including the last one that queues the badge's
		// removal.
		EventManager.AddHandler(new PlayerDeathProtectionHandler());
		EventManager.AddEvent(new AnimDeathProtectLoadEvent(new GridPos(PlayerObject.GetPlayer().GridPosX, PlayerObject.GetPlayer().GridPosY), 0.1f));
		base.UseItem();
	}
	#endregion
}
