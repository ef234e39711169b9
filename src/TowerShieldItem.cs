/*
 * A lockerable physical item that gives its holder 10 physical resistance while in the inventory,
 * capped at the player's MaxResistance.
 */
using UnityEngine;

public class TowerShieldItem : InventoryItem {

	public TowerShieldItem( ): base(
		14,
		35,
		TextManager.getTextManager().GetText( "InvItemName_TowerShield" ),
		"textures/Bang",
		InventoryItemType.Physical ) {

		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText( "InvItemDescription_TowerShield" );
		explanation = TextManager.getTextManager().GetText( "InvItemExplanation_TowerShield" );
		hueShift = 0.5f;
		SetAllSpriteNumbers( 0x2405 );
		// The AddedEffects entry uses a fixed cap of 75, separate from the player's instance added
		// on pickup.
		AddedEffects.AddEffectInstance( typeof( PhysicalResistEffect ), new PhysicalResistEffect( AddedEffects, 10, 75 ) );
	}



	public override void AddedToInventory( PlayerObject _player ){
		// The amount is 10 and the cap comes from GameManager.player when the item is added.
		PhysicalResistEffect addEffect = new PhysicalResistEffect( _player.Effects, 10, GameManager.player.MaxResistance );
		_player.Effects.AddEffectInstance( typeof( PhysicalResistEffect ), addEffect );
		base.AddedToInventory( _player );
	}



	public override void RemovedFromInventory ( PlayerObject _player ){
		// The added instance is not stored, so removal passes a new instance built with the same
		// amount and cap.
		PhysicalResistEffect addEffect = new PhysicalResistEffect( _player.Effects, 10, GameManager.player.MaxResistance );
		_player.Effects.RemoveEffectInstance( typeof( PhysicalResistEffect ), addEffect );
		base.RemovedFromInventory( _player );
	}
}
