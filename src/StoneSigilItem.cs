/*
 * A lockerable item whose effect is carried out by a StoneSigilHandler registered on pickup.
 * Removal is signalled by an event rather than by removing the handler directly.
 */
using UnityEngine;

public class StoneSigilItem: InventoryItem {

	public StoneSigilItem( ): base(
		18,
		30,
		TextManager.getTextManager().GetText( "InvItemName_StoneSigil" ),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Lockerable) {

		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText( "InvItemDescription_StoneSigil" );
		explanation = TextManager.getTextManager().GetText( "InvItemExplanation_StoneSigil" );
		SetAllSpriteNumbers( 0x4C01 );

		hueShift = 0.5f;
	}




	public override void AddedToInventory( PlayerObject _player ) {
		// The handler gets this item so it can refer back to it.
		EventManager.AddHandler( new StoneSigilHandler( this ) );
		base.AddedToInventory( _player );
	}




	public override void RemovedFromInventory( PlayerObject _player ) {
		// No handler reference is kept here; a RemoveStoneSigilEvent is queued so other event
		// handling can deal with the sigil's removal.
		EventManager.AddEvent( new RemoveStoneSigilEvent( )	);
		base.RemovedFromInventory( _player );
	}
}
