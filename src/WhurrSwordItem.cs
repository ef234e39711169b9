/*
 * A lockerable sword that gives its holder a BurningStrikeEffect while held and removes one such
 * effect when it leaves the inventory.
 */
using UnityEngine;

public class WhurrSwordItem : InventoryItem {

	public WhurrSwordItem( ) : base(
		15,
		45,
		TextManager.getTextManager().GetText( "InvItemName_WhurrSword" ),
		"textures/Bang",
		InventoryItemType.Physical ) {

		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText( "InvItemDescription_WhurrSword" );
		explanation = TextManager.getTextManager().GetText( "InvItemExplanation_WhurrSword" );
		SetAllSpriteNumbers( 0x4C04 );
	}




	public override void AddedToInventory( PlayerObject _player ) {
		// This is paired with the single RemoveEffect in RemovedFromInventory, so one effect is
		// added and one is removed.
		_player.Effects.AddEffect( typeof( BurningStrikeEffect ) );
		base.AddedToInventory( _player );
	}




	public override void RemovedFromInventory( PlayerObject _player ) {
		_player.Effects.RemoveEffect( typeof( BurningStrikeEffect ) );
		base.RemovedFromInventory( _player );
	}
}
