/*
 * A single-charge potion that, when drunk, registers a DamageToManaHandler with the event manager,
 * plays the quaff sound and then runs the shared potion logic.
 */
using UnityEngine;

public class DamageToManaPotionItem : PotionBaseItem {

	public DamageToManaPotionItem( ): base (
		15,
		10,
		TextManager.getTextManager().GetText( "InvItemName_DamageToManaPotion" ),
		"textures/HealthPotion",
		InventoryItemType.Physical | InventoryItemType.Magical | InventoryItemType.Lockerable ) {

		description = TextManager.getTextManager().GetText( "InvItemDescription_DamageToManaPotion" );
		SetAllSpriteNumbers( 0x4405 );

		usable = true;
		AddedEffects.AddEffect( typeof( DamageToManaEffect ) );
		Charges = 1;
		ConvertPerCharge = true;
		valuePerCharge = val;
	}




	public override void UseItem() {
		// The charge and value are spent first, with Value clamped at zero. The last charge queues
		// removal, but the handler and sound below are still added on that same use.
		Charges = Charges - 1;
		Value = Value - valuePerCharge;
		if ( Value < 0 ) {
			Value = 0;
		}

		if ( Charges <= 0 ) {
			EventManager.AddEvent( new InventoryRemoveItemEvent( owner, this ) );
		}
		EventManager.AddHandler( new DamageToManaHandler() );
		EventManager.AddEvent( new AudioPotionQuaffEvent( 0 ) );
		base.UseItem();
	}
}
