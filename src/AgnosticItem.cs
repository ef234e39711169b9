/*
 * Defines a physical inventory item whose name, description and explanation come from TextManager
 * lookups by key.
 */
using UnityEngine;

public class AgnosticItem : InventoryItem
{
	public AgnosticItem() : base(25, 50, TextManager.getTextManager().GetText("InvItemName_Agnostic"), "textures/Bang", InventoryItemType.Physical)
	{
		// Adds the Lockerable flag on top of the Physical type given to the base constructor.
		itemType |= InventoryItemType.Lockerable;

		description = TextManager.getTextManager().GetText("InvItemDescription_Agnostic");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_Agnostic");

		SetAllSpriteNumbers(19464);
	}
}
