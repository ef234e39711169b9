/*
 * A one-use item that removes itself and queues the removal of every wall directly left, right,
 * above and below the player on the current grid.
 */
using UnityEngine;

public class WallCrunchItem : InventoryItem {

	public WallCrunchItem( ): base(
		1,
		25,
		TextManager.getTextManager().GetText( "InvItemName_WallCrunch" ),
		"textures/Bang",
		InventoryItemType.Physical | InventoryItemType.Magical | InventoryItemType.Lockerable ){

		description = TextManager.getTextManager().GetText( "InvItemDescription_WallCrunch" );
		explanation = TextManager.getTextManager().GetText( "InvItemExplanation_WallCrunch" );

		hueShift = 0.866f;
		SetAllSpriteNumbers( 0x2406 );
	}




	public override void UseItem() {
		// The removal event is queued before the wall checks, so the item is spent even when no
		// adjacent walls are found.
		EventManager.AddEvent( new InventoryRemoveItemEvent( owner, this ) );
		GridLevel gridLevel = GameManager.gridManager.CurrentGrid;
		PlayerObject player = GameManager.player;
		// Each neighbour is checked with InBounds before IsWall, and the && short-circuit keeps
		// IsWall from seeing off-grid coordinates. For example, with the player at (3,5), the
		// cells checked are (2,5), (4,5), (3,4) and (3,6). Diagonal cells are never touched.
		if ( gridLevel.InBounds( player.GridPosX - 1, player.GridPosY ) && gridLevel.IsWall( player.GridPosX - 1, player.GridPosY ) ) {
			// Walls are removed through queued events rather than directly on the grid.
			EventManager.AddEvent( new WallRemoveEvent( gridLevel, new GridPos( player.GridPosX - 1, player.GridPosY ) ) );
		}

		if ( gridLevel.InBounds( player.GridPosX + 1, player.GridPosY ) && gridLevel.IsWall( player.GridPosX + 1, player.GridPosY ) ) {
			EventManager.AddEvent( new WallRemoveEvent( gridLevel, new GridPos( player.GridPosX + 1, player.GridPosY ) ) );
		}

		if ( gridLevel.InBounds( player.GridPosX, player.GridPosY - 1 ) && gridLevel.IsWall( player.GridPosX, player.GridPosY - 1 ) ) {
			EventManager.AddEvent( new WallRemoveEvent( gridLevel, new GridPos( player.GridPosX, player.GridPosY - 1 ) ) );
		}

		if ( gridLevel.InBounds( player.GridPosX, player.GridPosY + 1 ) && gridLevel.IsWall( player.GridPosX, player.GridPosY + 1 ) ) {
			EventManager.AddEvent( new WallRemoveEvent( gridLevel, new GridPos( player.GridPosX, player.GridPosY + 1 ) ) );
		}
		base.UseItem();
	}
}
