/*
 * An item that grants its holder immunity to mana burn while it is in the inventory, and cures any
 * current mana burn as it is picked up.
 */
using UnityEngine;

public class SoulOrbItem : InventoryItem {

	public SoulOrbItem( ): base(
		16,
		65,
		TextManager.getTextManager().GetText( "InvItemName_SoulOrb" ),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Magical | InventoryItemType.Lockerable ) {
		
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText( "InvItemDescription_SoulOrb" );
		explanation = TextManager.getTextManager().GetText( "InvItemExplanation_SoulOrb" );

		hueShift = 0.25f;
		SetAllSpriteNumbers( 0x240A );

		// AddedEffects records the granted effect; the player gets it in AddedToInventory.
		AddedEffects.AddEffect( typeof( ImmuneManaBurnEffect_player ) );
	}




	public override void AddedToInventory( PlayerObject _player ){
		// The cure is queued before immunity is applied, so existing mana burn is cleared as well
		// as blocked from then on.
		EventManager.AddEvent( new PlayerManaBurnCureEvent( _player ) );
		_player.Effects.AddEffect( typeof( ImmuneManaBurnEffect_player ) );
		base.AddedToInventory( _player );
	}




	public override void RemovedFromInventory( PlayerObject _player ){
		// Removes one immunity effect, matching the one added on pickup.
		_player.Effects.RemoveEffect( typeof( ImmuneManaBurnEffect_player ) );
		base.RemovedFromInventory( _player );
	}
}
