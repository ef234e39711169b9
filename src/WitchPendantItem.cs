/*
 * A lockerable pendant that registers a WitchPendantHandler while held and unregisters a handler
 * of that type when it leaves the inventory.
 */
using UnityEngine;

public class WitchPendantItem : InventoryItem {

	public WitchPendantItem() : base(
		19,
		30,
		TextManager.getTextManager().GetText( "InvItemName_WitchPendant" ),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Lockerable) {

		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText( "InvItemDescription_WitchPendant" );
		explanation = TextManager.getTextManager().GetText( "InvItemExplanation_WitchPendant" );
		SetAllSpriteNumbers( 0x2401 );
		hueShift = 0.25f;
	}




	public override void AddedToInventory( PlayerObject _player ) {
		// The handler instance is not stored; removal finds it again by type.
		EventManager.AddHandler( new WitchPendantHandler() );
		base.AddedToInventory( _player );
	}




	public override void RemovedFromInventory( PlayerObject _player ) {
		// Removes whichever WitchPendantHandler GetHandlerByType returns, not necessarily the
		// instance added by this item.
		EventManager.RemoveHandler( EventManager.GetHandlerByType( typeof( WitchPendantHandler ) ) );
		base.RemovedFromInventory( _player );
	}
}
