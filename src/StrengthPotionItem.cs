/*
 * A single-charge potion that registers a ManaStrengthHandler when drunk, plays the quaff sound
 * and then runs the shared potion logic.
 */
using UnityEngine;

public class StrengthPotionItem : PotionBaseItem {

	public StrengthPotionItem( ) : base(
		15,
		10,
		TextManager.getTextManager().GetText( "InvItemName_StrengthPotion" ),
		"textures/HealthPotion",
		InventoryItemType.Physical | InventoryItemType.Magical | InventoryItemType.Lockerable ){

		description = TextManager.getTextManager().GetText( "InvItemDescription_StrengthPotion" );
		SetAllSpriteNumbers( 0x4404 );

		usable = true;
		AddedEffects.AddEffect( typeof( ManaStrengthEffect ) );
		Charges = 1;
		ConvertPerCharge = true;
		valuePerCharge = val;
	}




	public override void UseItem() {
		// The single charge and valuePerCharge are spent, and Value is clamped at zero. Removal is
		// queued once charges reach zero, before the handler is added.
		Charges = Charges - 1;
		Value = Value - valuePerCharge;
		if ( Value < 0 ) {
			Value = 0;
		}

		if ( Charges <= 0 ) {
			EventManager.AddEvent( new InventoryRemoveItemEvent( owner, this ) );
		}
		EventManager.AddHandler( new ManaStrengthHandler() );
		EventManager.AddEvent( new AudioPotionQuaffEvent( 0 ) );
		base.UseItem();
	}
}
