/*
 * Builds a treasure room with the necro tileset and covers it with gold events. Every event uses
 * the fixed argument 2 rather than the random 1 to 3 of other builders, and all are queued before
 * the base pickup step.
 */
using UnityEngine;

public class SecretTreasureDungeon : DungeonBuilderBase
{
	public SecretTreasureDungeon()
	{
		
	}
	
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new TreasureRoomGenerator(), new NecroTileset(), _isRoot);
	}

	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();

		// The piles fill the 5 by 5 area from (0,0) to (4,4) except its four corners and the
		// centre (2,2). That gives 3, 5, 4, 5 and 3 per row, 20 in all.
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { 2 }, new GridPos(1, 0));
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { 2 }, new GridPos(2, 0));
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { 2 }, new GridPos(3, 0));

		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { 2 }, new GridPos(0, 1));
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { 2 }, new GridPos(1, 1));
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { 2 }, new GridPos(2, 1));
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { 2 }, new GridPos(3, 1));
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { 2 }, new GridPos(4, 1));

		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { 2 }, new GridPos(0, 2));
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { 2 }, new GridPos(1, 2));
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { 2 }, new GridPos(3, 2));
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { 2 }, new GridPos(4, 2));

		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { 2 }, new GridPos(0, 3));
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { 2 }, new GridPos(1, 3));
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { 2 }, new GridPos(2, 3));
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { 2 }, new GridPos(3, 3));
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { 2 }, new GridPos(4, 3));

		// The last row mirrors the first at x 1 to 3, so the layout is symmetric about both axes
		// through (2,2).
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { 2 }, new GridPos(1, 4));
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { 2 }, new GridPos(2, 4));
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { 2 }, new GridPos(3, 4));

		base.FinalisePickups();
	}
}
