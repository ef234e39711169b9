/*
 * A single-charge potion that, when drunk, gives its owner a ReflexEffect and, unless a first
 * strike is already pending or active, registers a one-off first-strike handler.
 */
using UnityEngine;

public class ReflexPotionItem : PotionBaseItem {

	public ReflexPotionItem( ): base(
		15,
		10,
		TextManager.getTextManager().GetText( "InvItemName_ReflexPotion" ),
		"textures/HealthPotion",
		InventoryItemType.Physical | InventoryItemType.Magical | InventoryItemType.Lockerable ) {

		description = TextManager.getTextManager().GetText( "InvItemDescription_ReflexPotion" );
		SetAllSpriteNumbers( 0x4407 );

		usable = true;
		AddedEffects.AddEffect( typeof( ReflexEffect ) );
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
		// The effect is applied directly to the owner rather than through an event.
		owner.Effects.AddEffect( typeof( ReflexEffect ) );
		// A new OnceOffFirstStrikeHandler is added only when none is registered and the player has
		// neither the one-off nor the permanent first-strike effect. If any of those three is
		// present, a second first strike is not set up.
		GameEventHandler handler = EventManager.GetHandlerByType( typeof( OnceOffFirstStrikeHandler ) );
		if ( handler == null && ! GameManager.player.Effects.CheckEffect( typeof( OnceOffFirstStrikeEffect ) ) && ! GameManager.player.Effects.CheckEffect( typeof( FirstStrikeEffect ) ) ) {
			EventManager.AddHandler( new OnceOffFirstStrikeHandler() );
		}
		EventManager.AddEvent( new AudioPotionQuaffEvent( 0 ) );
		base.UseItem();
	}
}
