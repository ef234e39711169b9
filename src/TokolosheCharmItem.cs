/*
 * A lockerable item that gives its holder five magic resistance, capped at the player's
 * MaxResistance, and takes it away again on removal.
 */
using UnityEngine;

public class TokolosheCharmItem : InventoryItem {

	public TokolosheCharmItem( ): base(
		1,
		10,
		TextManager.getTextManager().GetText( "InvItemName_TokolosheCharm" ),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Magical | InventoryItemType.Lockerable ){

		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText( "InvItemDescription_TokolosheCharm" );
		explanation = TextManager.getTextManager().GetText( "InvItemExplanation_TokolosheCharm" );

		hueShift = 0.5f;
		SetAllSpriteNumbers( 0x240C );
	}




	public override void AddedToInventory( PlayerObject _player ){
		// The amount is 5 and the cap is read from GameManager.player at pickup.
		MagicResistEffect addEffect = new MagicResistEffect( _player.Effects, 5, GameManager.player.MaxResistance );
		// The instance is registered under the MagicResistEffect type.
		_player.Effects.AddEffectInstance( typeof( MagicResistEffect ), addEffect );
		base.AddedToInventory( _player );
	}




	public override void RemovedFromInventory( PlayerObject _player ){
		// This instance is not the one added on pickup. A new one with the same arguments is
		// passed so RemoveEffectInstance can take the matching resistance away.
		MagicResistEffect addEffect = new MagicResistEffect( _player.Effects, 5, GameManager.player.MaxResistance );
		_player.Effects.RemoveEffectInstance( typeof( MagicResistEffect ), addEffect );
		base.RemovedFromInventory( _player );
	}
}
