/*
 * Defines a stackable usable seal whose use replaces the registered ClickHandler with a
 * TranslocationSealClickHandler.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class TranslocationSealItem : InventoryItem {

	#region Constructors
	public TranslocationSealItem() : base(
		43,
		5,
		TextManager.getTextManager().GetText("InvItemName_TranslocationSeal"),
		"textures/Bang",
		InventoryItemType.Physical) {

		itemType |= InventoryItemType.Stackable;
		description = TextManager.getTextManager().GetText("InvItemDescription_TranslocationSeal");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_TranslocationSeal");
		hueShift = 0.9f;
		SetAllSpriteNumbers(19459);

		usable = true;
	}
	#endregion

	#region Use
	public override void UseItem() {

		// The removed ClickHandler is handed to the new handler together with this seal, so the
		// new handler holds both.
		GameEventHandler handler = EventManager.GetHandlerByType(typeof(ClickHandler));
		EventManager.RemoveHandler(handler);
		EventManager.AddHandler(new TranslocationSealClickHandler(handler, this));

		base.UseItem();
	}
	#endregion
}
