/*
 * A single-charge potion that registers a DodgePotionHandler when drunk and, if an attack is
 * already being handled, marks that attack as one to predict a dodge for.
 */
using UnityEngine;

public class DodgePotionItem : PotionBaseItem {

	public DodgePotionItem( ): base(
		15,
		10,
		TextManager.getTextManager().GetText( "InvItemName_DodgePotion" ),
		"textures/HealthPotion",
		InventoryItemType.Physical | InventoryItemType.Magical | InventoryItemType.Lockerable ){

		description = TextManager.getTextManager().GetText( "InvItemDescription_DodgePotion" );
		SetAllSpriteNumbers( 0x4406 );

		usable = true;
		Charges = 1;
		ConvertPerCharge = true;
		valuePerCharge = val;
	}




	public override void UseItem() {
		Charges = Charges - 1;
		Value = Value - valuePerCharge;
		if ( Value < 0 ) {
			Value = 0;
		}

		if ( Charges <= 0 ) {
			EventManager.AddEvent( new InventoryRemoveItemEvent( owner, this ) );
		}
		// The cast relies on GetHandlerByType returning an AttackHandler for that type. With no
		// handler registered, or one that has already awarded a dodge, no flag is set.
		AttackHandler handler = (AttackHandler)EventManager.GetHandlerByType( typeof( AttackHandler ) );
		if ( handler != null && handler.awardDodge == false ) {
			handler.predictDodge = true;
		}
		// The dodge handler is added whether or not an AttackHandler was found.
		EventManager.AddHandler( new DodgePotionHandler( 50 ) );
		EventManager.AddEvent( new AudioPotionQuaffEvent( 0 ) );
		base.UseItem();
	}
}
