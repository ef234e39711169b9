/*
 * A lockerable gem that raises the holder's bonus damage percentage by five on pickup and lowers
 * it by five on removal.
 */
using UnityEngine;

public class WispGemItem : InventoryItem {

	public WispGemItem( ): base(
		1,
		10,
		TextManager.getTextManager().GetText( "InvItemName_WispGem" ),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Magical | InventoryItemType.Lockerable ) {

		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText( "InvItemDescription_WispGem" );
		explanation = TextManager.getTextManager().GetText( "InvItemExplanation_WispGem" );

		SetAllSpriteNumbers( 0x240C );
	}




	public override void AddedToInventory( PlayerObject _player ){
		// This is paired with the subtraction below. For example, 20 becomes 25 while held and
		// returns to 20 afterwards.
		_player.BonusDamagePercentage += 5;
		base.AddedToInventory( _player );
	}




	public override void RemovedFromInventory( PlayerObject _player ){
		_player.BonusDamagePercentage -= 5;
		base.RemovedFromInventory( _player );
	}
}
