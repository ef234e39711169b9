/*
 * A lockerable physical item that holds only text and sprite setup. Its inventory hooks add
 * nothing beyond the base behaviour.
 */
using UnityEngine;

public class SensationStoneItem : InventoryItem {

	public SensationStoneItem( ): base( 
		20,
		150,
		TextManager.getTextManager().GetText( "InvItemName_SensationStone" ),
		"textures/Bang",
		InventoryItemType.Physical) {

		// Adds Lockerable to the type given to the base constructor, which held only Physical.
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText( "InvItemDescription_SensationStone" );
		explanation = TextManager.getTextManager().GetText( "InvItemExplanation_SensationStone" );
		SetAllSpriteNumbers( 0x2406 );
	}



	/// <summary>
	/// The add and remove overrides only forward to InventoryItem.
	/// </summary>
	public override void AddedToInventory( PlayerObject _player ){
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory ( PlayerObject _player ){
		base.RemovedFromInventory(_player);
	}

}
