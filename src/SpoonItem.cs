/*
 * A lockerable item that raises the holder's base damage by one while held and takes that point
 * back when it leaves the inventory.
 */
using UnityEngine;

public class SpoonItem : InventoryItem {

	public SpoonItem( ) : base(
		1,
		1,
		TextManager.getTextManager().GetText( "InvItemName_Spoon" ),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Lockerable) {

		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText( "InvItemDescription_Spoon" );
		explanation = TextManager.getTextManager().GetText( "InvItemExplanation_Spoon" );

		SetAllSpriteNumbers( 0x2407 );
	}




	public override void AddedToInventory( PlayerObject _player ){
		// This increment is paired with the decrement in RemovedFromInventory. For example, base
		// damage 4 becomes 5 on pickup and returns to 4 on removal.
		_player.BaseDamage++;
		base.AddedToInventory( _player );
	}




	public override void RemovedFromInventory( PlayerObject _player ){
		// Undoes the single point added on pickup.
		_player.BaseDamage--;
		base.RemovedFromInventory( _player );
	}
}
