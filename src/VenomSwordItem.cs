/*
 * A lockerable sword that registers a VenomBladeHandler while held. AddedEffects lists
 * PoisonStrikeEffect for the item.
 */
using UnityEngine;

public class VenomSwordItem : InventoryItem {

	/// <summary>
	/// Holds the handler registered on pickup so that removal can unregister that same instance. It
	/// is null until the first pickup.
	/// </summary>
	VenomBladeHandler handler;

	public VenomSwordItem( ): base(
		16,
		50,
		TextManager.getTextManager().GetText( "InvItemName_VenomSword" ),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Lockerable ) {

		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText( "InvItemDescription_VenomSword" );
		explanation = TextManager.getTextManager().GetText( "InvItemExplanation_VenomSword" );
		SetAllSpriteNumbers( 0x2409 );

		AddedEffects.AddEffect( typeof( PoisonStrikeEffect ) );
	}




	public override void AddedToInventory( PlayerObject _player ) {
		// A new handler is created on each pickup and replaces the stored one.
		handler = new VenomBladeHandler();
		EventManager.AddHandler( handler );
		base.AddedToInventory( _player );
	}



	public override void RemovedFromInventory( PlayerObject _player ) {
		// Removes the handler stored at the last pickup.
		EventManager.RemoveHandler( handler );
		base.RemovedFromInventory( _player );
	}
}
