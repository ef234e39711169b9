/*
 * An item that, on pickup, rolls random perk and flaw indices, registers a TeddyBearHandler and
 * queues a trigger event carrying both lists. SetDescription builds its description from a chosen
 * perk and flaw.
 */
using UnityEngine;
using System.Collections.Generic;

public class TeddyBearItem : InventoryItem {

	/// <summary>
	/// Perk indices, each from 0 to 4.
	/// </summary>
	List<int> perk;
	/// <summary>
	/// Flaw indices, each from 0 to 3.
	/// </summary>
	List<int> flaw;

	public TeddyBearItem( ): base(
		0,
		10,
		TextManager.getTextManager().GetText( "InvItemName_TeddyBear" ),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Magical ){

		description = TextManager.getTextManager().GetText( "InvItemDescription_TeddyBear" );
		explanation = TextManager.getTextManager().GetText( "InvItemExplanation_TeddyBear" );

		SetAllSpriteNumbers( 0xC05 );

		perk = new List<int>();
		flaw = new List<int>();

	}




	public override void AddedToInventory( PlayerObject _player ){

		// Each pickup appends 20 entries to both lists. Random.Range with int arguments excludes
		// the upper bound, so perks fall in 0 to 4 and flaws in 0 to 3.
		for ( int i = 0; i < 20; i++ ) {
			perk.Add( Random.Range( 0, 5 ) );
			flaw.Add( Random.Range( 0, 4 ) );
		}

		EventManager.AddHandler( new TeddyBearHandler( this ) );
		TeddyBearTriggerEvent teddyBearTriggerEvent = new TeddyBearTriggerEvent( _player, perk, flaw );
		EventManager.AddEvent( teddyBearTriggerEvent );
		base.AddedToInventory( _player );
	}




	public override void RemovedFromInventory( PlayerObject _player ){
		// The same lists are passed to the remove event so it sees the values rolled on pickup.
		TeddyBearRemoveEvent removeTeddyBearEvent = new TeddyBearRemoveEvent( _player, perk, flaw );
		EventManager.AddEvent( removeTeddyBearEvent );
		base.RemovedFromInventory( _player );
	}




	public virtual void SetDescription( int _perk, int _flaw ){
		// The text keys are built from the indices: for _perk 3 and _flaw 1, Mathf.Floor gives 3
		// and 1. The keys are InvItemDescription_TeddyBearPerk03 and
		// InvItemDescription_TeddyBearFlaw01, and their texts are appended to the base
		// description.
		description = TextManager.getTextManager().GetText( "InvItemDescription_TeddyBear" ) + 
					  TextManager.getTextManager().GetText( "InvItemDescription_TeddyBearPerk0" + Mathf.Floor( _perk ).ToString() ) +
					  TextManager.getTextManager().GetText( "InvItemDescription_TeddyBearFlaw0" + Mathf.Floor( _flaw ).ToString() );
	}
}
