/*
 * Defines a hard mine dungeon with two goblin bosses and a single swamp region. It replaces
 * FindGridBlockDistances with a straight-line measure that ignores walls. FinalisePickups places a
 * WallCrunchItem relative to the player before the base pickup step.
 */
using UnityEngine;

public class MineDungeon : DungeonBuilderBase
{
	public MineDungeon() : base()
	{
		regionPool.Add(typeof(SwampRegion01));
			
		enemyLowerBound = 0.65f;
		enemyUpperBound = 0.40f;
		enemyToughness = 1.3f;

		// Both boss types are kept, since Build does not touch bossTypeList.
		bossTypeList.Add(typeof(GoblinBoss));
		bossTypeList.Add(typeof(MineGoblinBoss));

		difficultyRating = Difficulty.Hard;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Goblin));
		enemyTypeList.Add(typeof(MinerGoblin));
		enemyTypeList.Add(typeof(AnimatedArmour));
		enemyTypeList.Add(typeof(Minotaur));
		enemyTypeList.Add(typeof(RockTroll));
		enemyTypeList.Add(typeof(Golem));
		enemyTypeList.Add(typeof(Vampire));

		base.BuildLevel(_gridManager, new IslandGenerator(20, 20, 2, 3, true, true, 2, false), new DungeonTileset(), _isRoot );

		EventManager.AddHandler(new MineDungeonHandler());
	}

	private float GetDistance( GridPos _pos1, GridPos _pos2 )
	{
		return Vector2.Distance( new Vector2( _pos1.x, _pos1.y ),
		                         new Vector2( _pos2.x, _pos2.y ) );
	}

	/// <summary>
	/// Every cell's PlacementLevel becomes the floored Euclidean distance to _startPos, whatever
	/// lies between them: from (0,0), cell (3,4) gets 5 and cell (1,1) gets 1. Returns the largest
	/// value set.
	/// </summary>
	public override int FindGridBlockDistances(GridPos _startPos)
	{
		int maxDistance = 0;

		myGrid.terrain[_startPos.x, _startPos.y].PlacementLevel = 0;

		for (int n = 0; n < myGrid.xBlocks; n++)
		{
			for (int m = 0; m < myGrid.yBlocks; m++)
			{
				myGrid.terrain[n,m].PlacementLevel = Mathf.FloorToInt( GetDistance( new GridPos(n,m), 
				                                                                        new GridPos(_startPos.x, _startPos.y)) );

                if (myGrid.terrain[n, m].PlacementLevel > maxDistance)
                {
					maxDistance = myGrid.terrain[n,m].PlacementLevel;
				}
			}
		}

		return maxDistance;
	}

    protected override void FinalisePickups()
    {
        // Find a random suitable spot for the item
        GridPos itemPos = myGrid.FindRandomSuitableItemPos(new GridPos(playerPos.x, playerPos.y));

        // The item cell comes from FindRandomSuitableItemPos, searched relative to the player
        // position.
        AddItemEvent(typeof(ItemSpawnEvent), new object[] { MakeTypeChooser(typeof(WallCrunchItem)) }, itemPos);

        base.FinalisePickups();
    }
}
