/*
 * Defines a stackable, usable seal item that, when used, queues its own removal from the player's
 * inventory and gives the player a ConversionBonusEffect.
 */
using UnityEngine;

public class ConversionSealItem : InventoryItem
{
	public ConversionSealItem() : base(20, 5, TextManager.getTextManager().GetText("InvItemName_ConversionSeal"), "textures/Bang", InventoryItemType.Physical)
	{
		itemType |= InventoryItemType.Stackable;

		description = TextManager.getTextManager().GetText("InvItemDescription_ConversionSeal");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_ConversionSeal");
		hueShift = 0.1f;
		SetAllSpriteNumbers(19459);

		usable = true;
	}
	
	public override void UseItem()
	{
		// Removal is queued as an event rather than done here, while the effect built with the
		// value 50 is added to the player's effects at once.
		EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, this));
		GameManager.player.Effects.AddEffectInstance(typeof(ConversionBonusEffect), new ConversionBonusEffect(GameManager.player.Effects, 50));

		base.UseItem();
	}
}
