/*
 * A lockerable item that grants poison immunity while held and cures any current poison as it is
 * picked up.
 */
using UnityEngine;

public class ViperWardItem : InventoryItem {

	public ViperWardItem( ): base(
		15,
		65,
		TextManager.getTextManager().GetText( "InvItemName_ViperWard" ),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Lockerable ) {

		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText( "InvItemDescription_ViperWard" );
		explanation = TextManager.getTextManager().GetText( "InvItemExplanation_ViperWard" );
		SetAllSpriteNumbers( 0x4C01 );

		AddedEffects.AddEffect( typeof( ImmunePoisonEffect_player ) );

	}




	public override void AddedToInventory( PlayerObject _player ) {
		// The cure is queued before the immunity is added, so existing poison is cleared as well
		// as blocked from then on.
		EventManager.AddEvent( new PlayerPoisonCureEvent( _player ) );
		// One immunity effect is added here and one is removed below, so these calls stay paired.
		_player.Effects.AddEffect( typeof( ImmunePoisonEffect_player ) );
		base.AddedToInventory( _player );
	}




	public override void RemovedFromInventory( PlayerObject _player ) {
		_player.Effects.RemoveEffect( typeof( ImmunePoisonEffect_player ) );
		base.RemovedFromInventory( _player );
	}
}
