/*
 * A single-charge potion whose use registers a PlayerCrushingBlowHandler and plays the quaff sound
 * before the shared potion logic runs.
 */
using UnityEngine;

public class CrushingPotionItem : PotionBaseItem {

	public CrushingPotionItem( ): base(
		20,
		10,
		TextManager.getTextManager().GetText( "InvItemName_CrushingPotion" ),
		"textures/HealthPotion",
		InventoryItemType.Physical | InventoryItemType.Magical | InventoryItemType.Lockerable ){

		description = TextManager.getTextManager().GetText( "InvItemDescription_CrushingPotion" );
		SetAllSpriteNumbers( 0x4408 );

		usable = true;
		AddedEffects.AddEffect( typeof( CrushingBlowEffect ) );
		Charges = 1;
		ConvertPerCharge = true;
		valuePerCharge = val;
	}




	public override void UseItem() {

		// One charge and its share of value are spent per use, with Value clamped at zero. At zero
		// charges the item's removal is queued before the effect handler is added.
		Charges = Charges - 1;
		Value = Value - valuePerCharge;
		if ( Value < 0 ) {
			Value = 0;
		}

		if ( Charges <= 0 ){
			EventManager.AddEvent( new InventoryRemoveItemEvent( owner, this ) );
		}
		EventManager.AddHandler( new PlayerCrushingBlowHandler() );
		EventManager.AddEvent( new AudioPotionQuaffEvent( 0 ) );
		base.UseItem();
	}
}
