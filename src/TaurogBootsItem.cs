/*
 * An item that raises the holder's bonus damage percentage by 20 while it is in the inventory.
 */
using UnityEngine;

public class TaurogBootsItem : InventoryItem {

	public TaurogBootsItem( ): base(
		0,
		60,
		TextManager.getTextManager().GetText( "InvItemName_TaurogBoots" ),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Magical ){

		description = TextManager.getTextManager().GetText( "InvItemDescription_TaurogBoots" );
		explanation = TextManager.getTextManager().GetText( "InvItemExplanation_TaurogBoots" );

		hueShift = 0.76f;
		SetAllSpriteNumbers( 0x240F );
	}




	public override void AddedToInventory( PlayerObject _player ){
		// This is paired with the subtraction below. For example, 10 becomes 30 on pickup and
		// returns to 10 on removal.
		_player.BonusDamagePercentage += 20;
		base.AddedToInventory( _player );
	}




	public override void RemovedFromInventory( PlayerObject _player ){
		_player.BonusDamagePercentage -= 20;
		base.RemovedFromInventory( _player );
	}
}
