/*
 * A single-charge potion that cures poison and the weakened effect when drunk, then passes control
 * to the shared potion use logic.
 */
using UnityEngine;

public class AntidotePotionItem : PotionBaseItem {

	public AntidotePotionItem( ) : base(
		8,
		10,
		TextManager.getTextManager().GetText( "InvItemName_AntidotePotion" ),
		"textures/HealthPotion",
		InventoryItemType.Physical | InventoryItemType.Magical | InventoryItemType.Lockerable ){

		description = TextManager.getTextManager().GetText( "InvItemDescription_AntidotePotion" );
		SetAllSpriteNumbers( 0x4402 );

		usable = true;
		// removedEffects records the effect types this potion clears, but UseItem does the
		// clearing itself through an event and the owner's effect list.
		removedEffects.AddEffect( typeof( PoisonPlayerEffect ) );
		removedEffects.AddEffect( typeof( WeakenedEffect ) );

		Charges = 1;
		ConvertPerCharge = true;
		valuePerCharge = val;
	}




	public override void UseItem() {

		// Each use takes one charge and subtracts valuePerCharge from Value, which is clamped at
		// zero. With the single charge set above, the first use reaches zero and queues the item's
		// removal.
		Charges = Charges - 1;
		Value = Value - valuePerCharge;
		if ( Value < 0 ) {
			Value = 0;
		}

		if ( Charges <= 0 ){
		EventManager.AddEvent( new InventoryRemoveItemEvent( owner, this ) );
		}
		EventManager.AddEvent( new PlayerPoisonCureEvent( owner ) );
		owner.Effects.RemoveEffect( typeof( WeakenedEffect ) );
		EventManager.AddEvent( new AudioPotionQuaffEvent( 0 ) );
		// PotionBaseItem.UseItem queues QuaffAnyPotionEvent after the potion's own events.
		base.UseItem();
	}
}
