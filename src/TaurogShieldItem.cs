/*
 * An item that gives its holder five DamageReductionEffect stacks while in the inventory and
 * removes five when it leaves.
 */
using UnityEngine;

public class TaurogShieldItem : InventoryItem {

	public TaurogShieldItem( ): base(
		0,
		60,
		TextManager.getTextManager().GetText( "InvItemName_TaurogShield" ),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Magical ){

		description = TextManager.getTextManager().GetText( "InvItemDescription_TaurogShield" );
		explanation = TextManager.getTextManager().GetText( "InvItemExplanation_TaurogShield" );

		hueShift = 0.88f;
		SetAllSpriteNumbers( 0x2405 );
	}




	public override void AddedToInventory( PlayerObject _player ){
		// Each AddEffect call adds one DamageReductionEffect. The five calls here must stay
		// matched by the five RemoveEffect calls in RemovedFromInventory, or stacks are left
		// behind or taken from other sources.
		_player.Effects.AddEffect( typeof( DamageReductionEffect ) );
		_player.Effects.AddEffect( typeof( DamageReductionEffect ) );
		_player.Effects.AddEffect( typeof( DamageReductionEffect ) );
		_player.Effects.AddEffect( typeof( DamageReductionEffect ) );
		_player.Effects.AddEffect( typeof( DamageReductionEffect ) );
		base.AddedToInventory( _player );
	}




	public override void RemovedFromInventory( PlayerObject _player ){
		// One removal per stack added on pickup, five in total.
		_player.Effects.RemoveEffect( typeof( DamageReductionEffect ) );
		_player.Effects.RemoveEffect( typeof( DamageReductionEffect ) );
		_player.Effects.RemoveEffect( typeof( DamageReductionEffect ) );
		_player.Effects.RemoveEffect( typeof( DamageReductionEffect ) );
		_player.Effects.RemoveEffect( typeof( DamageReductionEffect ) );
		base.RemovedFromInventory( _player );
	}
}
