/*
 * A lockerable utility item that, when used, raises the level of each revealed enemy on the
 * current grid by one, up to a limit. It also marks each raised enemy with WickedSickEffect.
 */
using UnityEngine;
using System.Collections.Generic;
public class WickedGuitarItem : InventoryItem {

	/// <summary>
	/// Enemies already raised by this item. An enemy in this list is never raised by it again, and
	/// the list is never cleared.
	/// </summary>
	List<EnemyBase> awesomeEnemies;

	public WickedGuitarItem( ):base(
		11,
		11,
		TextManager.getTextManager().GetText( "InvItemName_WickedGuitar" ),
			"textures/Bang",
			InventoryItemType.Physical | InventoryItemType.Utility ) {
		
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText( "InvItemDescription_WickedGuitar" );
		explanation = TextManager.getTextManager().GetText( "InvItemExplanation_WickedGuitar" );
		SetAllSpriteNumbers( 0x4C0F );
		awesomeEnemies = new List<EnemyBase>();
	}



	public override void UseItem() {
		GridLevel gridLevel = GameManager.gridManager.CurrentGrid;
		// Scans every cell of the grid; only revealed cells holding an enemy are considered.
		for ( int i = 0; i < gridLevel.xBlocks; i++ ) {
			for ( int j = 0; j < gridLevel.yBlocks; j++ ) {
				if ( gridLevel.IsRevealed( i, j ) && gridLevel.IsEnemy( i, j ) ) {
					EnemyBase enemy = gridLevel.GetEnemy( i, j );
					// Only enemies below level 10 that this item has not already raised qualify.
					// For example, a level 9 enemy becomes level 10 once, and later uses skip it
					// both for its level and for being in the list.
					if ( enemy.Level < 10 && !awesomeEnemies.Contains( enemy ) ) {
						awesomeEnemies.Add( enemy );
						enemy.SetEnemyLevel( enemy.Level + 1 );
						enemy.Effects.AddEffect( typeof( WickedSickEffect ) );
						// The level-up animation plays at the enemy's cell coordinates.
						EventManager.AddEvent( new AnimLevelUpEvent( i, j, 0.01f ) );
					}
				}
			}
		}
		// No removal event is queued, so the item is not spent here.
		base.UseItem();
	}
}
