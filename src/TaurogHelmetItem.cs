/*
 * An item that gives its holder 15 magic resistance while in the inventory, capped at the player's
 * MaxResistance.
 */
using UnityEngine;

public class TaurogHelmetItem : InventoryItem {

	public TaurogHelmetItem( ): base(
		0,
		60,
		TextManager.getTextManager().GetText( "InvItemName_TaurogHelmet" ),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Magical ){

		description = TextManager.getTextManager().GetText( "InvItemDescription_TaurogHelmet" );
		explanation = TextManager.getTextManager().GetText( "InvItemExplanation_TaurogHelmet" );

		hueShift = 0.88f;
		SetAllSpriteNumbers( 0x240D );

		// The AddedEffects entry has a cap of 75; the player's own instance is created separately
		// on pickup.
		AddedEffects.AddEffectInstance( typeof( MagicResistEffect ), new MagicResistEffect( AddedEffects, 15, 75 ) );
	}




	public override void AddedToInventory( PlayerObject _player ){
		// The cap is read from GameManager.player, not from _player.
		MagicResistEffect addEffect = new MagicResistEffect( _player.Effects, 15, GameManager.player.MaxResistance );
		_player.Effects.AddEffectInstance( typeof( MagicResistEffect ), addEffect );
		base.AddedToInventory( _player );
	}




	public override void RemovedFromInventory( PlayerObject _player ){
		// Removal builds a fresh instance with the same amount and cap because the one added on
		// pickup is not stored.
		MagicResistEffect addEffect = new MagicResistEffect( _player.Effects, 15, GameManager.player.MaxResistance );
		_player.Effects.RemoveEffectInstance( typeof( MagicResistEffect ), addEffect );
		base.RemovedFromInventory( _player );
	}
}
