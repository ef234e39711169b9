/*
 * A lockerable item that raises the holder's health bonus by two while held and lowers it by two
 * on removal.
 */
using UnityEngine;

public class TrollHeartItem : InventoryItem {

	public TrollHeartItem( ): base(
		16,
		55,
		TextManager.getTextManager().GetText( "InvItemName_TrollHeart" ),
		"textures/Bang",
		InventoryItemType.Physical ) {

		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText( "InvItemDescription_TrollHeart" );
		explanation = TextManager.getTextManager().GetText( "InvItemExplanation_TrollHeart" );
		SetAllSpriteNumbers( 0x2404 );
	}




	public override void AddedToInventory( PlayerObject _player ) {
		// This is paired with the subtraction below. For example, a bonus of 1 becomes 3 while
		// held and returns to 1 afterwards.
		_player.HealthBonus += 2;
		base.AddedToInventory( _player );
	}




	public override void RemovedFromInventory( PlayerObject _player ) {
		_player.HealthBonus -= 2;
		base.RemovedFromInventory( _player );
	}
}
