/*
 * Lays out a treasure room: four piles of 25 gold at (5, 7), (5, 2), (7, 5) and (2, 5), and a 4 by
 * 4 block of 4-gold piles covering x and y from 3 to 6, for 164 gold in all.
 */
using UnityEngine;
using StateEvent;

public class TutorialDungeon03_TreasureDungeon : DungeonBuilderBase
{
	public TutorialDungeon03_TreasureDungeon() : base()
	{
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.BuildLevel(_gridManager, new TutorialDungeon03_TreasureDungeonGenerator(), new DungeonTileset(), _isRoot);
		
		// Set after BuildLevel; (3, 3) is also a corner of the gold block.
		sourcePos = new GridPos(3, 3);
	}
	
	protected override void FinalisePickups ()
	{
		TextManager tm = TextManager.getTextManager();
		
		AddItemEvent(typeof(GoldSpawnEvent), new object[] { 25 }, new GridPos(5, 7));
		AddItemEvent(typeof(GoldSpawnEvent), new object[] { 25 }, new GridPos(5, 2));
		AddItemEvent(typeof(GoldSpawnEvent), new object[] { 25 }, new GridPos(7, 5));
		AddItemEvent(typeof(GoldSpawnEvent), new object[] { 25 }, new GridPos(2, 5));
		
		for (int i = 3; i <= 6; ++ i)
		{
			for (int j = 3; j <= 6; ++ j)
			{
				AddItemEvent(typeof(GoldSpawnEvent), new object[] { 4 }, new GridPos(i, j));
			}
		}
		
		base.FinalisePickups();
	}
}
