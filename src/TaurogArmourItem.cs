/*
 * An item that gives its holder 15 physical resistance while in the inventory, capped at the
 * player's MaxResistance.
 */
using UnityEngine;

public class TaurogArmourItem : InventoryItem {

	public TaurogArmourItem( ): base(
		0,
		60,
		TextManager.getTextManager().GetText( "InvItemName_TaurogArmour" ),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Magical ){

		description = TextManager.getTextManager().GetText( "InvItemDescription_TaurogArmour" );
		explanation = TextManager.getTextManager().GetText( "InvItemExplanation_TaurogArmour" );

		hueShift = 0.36f;
		SetAllSpriteNumbers( 0x240E );
		// This instance sits in the item's AddedEffects list with a cap of 75. The player gets a
		// separate instance in AddedToInventory.
		AddedEffects.AddEffectInstance( typeof( PhysicalResistEffect ), new PhysicalResistEffect( AddedEffects, 15, 75 ) );
	}




	public override void AddedToInventory( PlayerObject _player ){
		// The resistance amount is 15 and the cap is read from GameManager.player at pickup time.
		PhysicalResistEffect addEffect = new PhysicalResistEffect( _player.Effects, 15, GameManager.player.MaxResistance );
		_player.Effects.AddEffectInstance( typeof( PhysicalResistEffect ), addEffect );
		base.AddedToInventory( _player );
	}




	public override void RemovedFromInventory( PlayerObject _player ){
		// No reference to the added instance is kept, so a new instance with the same arguments is
		// passed to RemoveEffectInstance.
		PhysicalResistEffect addEffect = new PhysicalResistEffect( _player.Effects, 15, GameManager.player.MaxResistance );
		_player.Effects.RemoveEffectInstance( typeof( PhysicalResistEffect ), addEffect );
		base.RemovedFromInventory( _player );
	}
}
