/*
 * A single-charge potion that cures mana burn and removes every corroded effect from its owner
 * when drunk, then runs the shared potion logic.
 */
using UnityEngine;

public class ManaFortitudePotionItem : PotionBaseItem {

	public ManaFortitudePotionItem( ): base(
		8,
		10,
		TextManager.getTextManager().GetText( "InvItemName_ManaFortitudePotion" ),
		"textures/HealthPotion",
		InventoryItemType.Physical | InventoryItemType.Magical | InventoryItemType.Lockerable ){

		description = TextManager.getTextManager().GetText( "InvItemDescription_ManaFortitudePotion" );
		SetAllSpriteNumbers( 0x4403 );

		usable = true;
		// RemovedEffects lists the cleared effect types; the removal itself happens in UseItem.
		RemovedEffects.AddEffect( typeof( ManaBurnEffect ) );
		RemovedEffects.AddEffect( typeof( CorrodedEffect ) );
		Charges = 1;
		ConvertPerCharge = true;
		valuePerCharge = val;
	}




	public override void UseItem() {
		// Charge and value are spent first, Value never going below zero, and removal is queued at
		// zero charges.
		Charges = Charges - 1;
		Value = Value - valuePerCharge;
		if ( Value < 0 ) {
			Value = 0;
		}

		if ( Charges <= 0 ) {
			EventManager.AddEvent( new InventoryRemoveItemEvent( owner, this ) );
		}

		EventManager.AddEvent( new PlayerManaBurnCureEvent( owner ) );
		// Loops until CheckEffect finds no CorrodedEffect, so stacked copies are all cleared,
		// however many there are.
		while ( owner.Effects.CheckEffect( typeof( CorrodedEffect ) ) ) {
			owner.Effects.RemoveEffect( typeof( CorrodedEffect ) );
		}
		EventManager.AddEvent( new AudioPotionQuaffEvent( 0 ) );
		base.UseItem();
	}
}
