/*
 * A lockerable sword that gives the player a life-steal effect of strength 1 while held.
 */
using UnityEngine;

public class VampireSwordItem : InventoryItem {

	public VampireSwordItem( ) : base(
		25,
		50,
		TextManager.getTextManager().GetText( "InvItemName_VampireSword" ),
		"textures/Bang",
		InventoryItemType.Physical ) {

		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText( "InvItemDescription_VampireSword" );
		explanation = TextManager.getTextManager().GetText( "InvItemExplanation_VampireSword" );
		SetAllSpriteNumbers( 0x4C00 );
	}




	public override void AddedToInventory( PlayerObject _player ) {
		// Both hooks act on GameManager.player's effects rather than on the _player argument.
		GameManager.player.Effects.AddEffectInstance( typeof( PlayerLifeStealEffect ), new PlayerLifeStealEffect( GameManager.player.Effects, 1 ) );
		base.AddedToInventory( _player );
	}




	public override void RemovedFromInventory( PlayerObject _player ) {
		// No reference to the added effect is kept, so a new instance with the same value, 1, is
		// passed for removal.
		GameManager.player.Effects.RemoveEffectInstance( typeof( PlayerLifeStealEffect ), new PlayerLifeStealEffect( GameManager.player.Effects, 1 ) );
		base.RemovedFromInventory( _player );
	}
}
