/*
 * Defines a stackable usable seal whose use replaces the registered ClickHandler with a
 * TransmutationSealClickHandler.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class TransmutationSealItem : InventoryItem {

	#region Constructors
	public TransmutationSealItem() : base(
		36,
		5,
		TextManager.getTextManager().GetText("InvItemName_TransmutationSeal"),
		"textures/Bang",
		InventoryItemType.Physical) {

		itemType |= InventoryItemType.Stackable;
		description = TextManager.getTextManager().GetText("InvItemDescription_TransmutationSeal");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_TransmutationSeal");
		hueShift = 0.48f;
		SetAllSpriteNumbers(19459);

		usable = true;
	}
	#endregion

	#region Use
	public override void UseItem() {

		// The removed ClickHandler and this seal are both passed to the new handler, which holds
		// them while the original is off the event manager.
		GameEventHandler handler = EventManager.GetHandlerByType(typeof(ClickHandler));
		EventManager.RemoveHandler(handler);
		EventManager.AddHandler(new TransmutationSealClickHandler(handler, this));

		base.UseItem();
	}
	#endregion
}
