/*
 * A lockerable sword whose behaviour lives in a TriSwordHandler registered on pickup. Its
 * explanation text can be rewritten from outside through SetExplanation.
 */
using UnityEngine;

public class TriSwordItem : InventoryItem {

	public TriSwordItem( ): base(
		12,
		35,
		TextManager.getTextManager().GetText( "InvItemName_TriSword" ),
		"textures/Bang",
		InventoryItemType.Physical ) {

		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText( "InvItemDescription_TriSword" );
		// The explanation text is a format string, filled here with 0.
		explanation = string.Format( TextManager.getTextManager().GetText( "InvItemExplanation_TriSword" ), 0 );
		SetAllSpriteNumbers( 0x4C05 );
	}




	public override void AddedToInventory( PlayerObject _player ) {
		// The handler gets this item, which lets it call SetExplanation.
		EventManager.AddHandler( new TriSwordHandler( this ) );
		base.AddedToInventory( _player );
	}




	public override void RemovedFromInventory( PlayerObject _player ) {
		Debug.Log( "Trisword removed... why?" );
		// Removal is signalled with an event instead of unregistering the handler directly.
		EventManager.AddEvent( new RemoveTriSwordEvent() );
		base.RemovedFromInventory( _player );
	}




	/// <summary>
	/// Replaces the whole explanation text, such as with a re-formatted version of the string set
	/// in the constructor.
	/// </summary>
	public void SetExplanation( string _explanation ) {
		explanation = _explanation;
	}
}
