/*
 * An item that adds five to the holder's base damage on pickup and subtracts the same five on
 * removal.
 */
using UnityEngine;

public class TaurogBladeItem : InventoryItem {

	public TaurogBladeItem( ): base(
		0,
		60,
		TextManager.getTextManager().GetText( "InvItemName_TaurogBlade" ),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Magical ){

		description = TextManager.getTextManager().GetText( "InvItemDescription_TaurogBlade" );
		explanation = TextManager.getTextManager().GetText( "InvItemExplanation_TaurogBlade" );

		hueShift = 0.88f;
		SetAllSpriteNumbers( 0x2402 );
	}




	public override void AddedToInventory( PlayerObject _player ){
		// This is paired with the subtraction below. For example, base damage 3 becomes 8 while
		// held and returns to 3 afterwards.
		_player.BaseDamage += 5;
		base.AddedToInventory( _player );
	}




	public override void RemovedFromInventory( PlayerObject _player ){
		_player.BaseDamage -= 5;
		base.RemovedFromInventory( _player );
	}
}
