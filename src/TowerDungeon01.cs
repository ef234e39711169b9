/*
 * Builds a goat tower. The constructor creates three tower floors as child dungeons, each given
 * values from two independent random permutations of 0 to 8 and fixed stair positions, then a
 * final floor. It forces a quest unless the kingdom already holds a ViciousTowerDungeon_Building.
 * Build fills a fixed enemy list, generates the set-piece level, reveals its central cells and
 * registers a handler. During enemy placement eleven cells are flagged Flyable; altars are
 * suppressed, and fifteen gold pickups are added.
 */
using System;
using System.Collections.Generic;

public class TowerDungeon01 : DungeonBuilderBase
{
    public TowerDungeon01()
    {
        enemyLowerBound = 0.5f;
        enemyUpperBound = 0.5f;
        
        enemyToughness = 1.0f;

        bossLevel = 8;
		
		// Each list becomes a random permutation of 0 to 8, drawn without replacement, so no value
		// repeats within a list.
		List<int> levelsRandomSortFirst = new List<int>();
		List<int> levelsRandomSortSecond = new List<int>();

		List<int> numbersLeftToSort = new List<int>();
		
		for( int i = 0; i < 9; i++ )
		{
			numbersLeftToSort.Add(i);
		}

		for( int i = 0; i < 9; i++ )
		{
			int pick = UnityEngine.Random.Range(0,numbersLeftToSort.Count);
			
			levelsRandomSortFirst.Add(numbersLeftToSort[pick]);
			numbersLeftToSort.RemoveAt(pick);
		}
		
		
		// The first pass removed all nine numbers, so the pool is refilled before the second
		// permutation is drawn.
		for( int i = 0; i < 9; i++ )
		{
			numbersLeftToSort.Add(i);
		}

		for( int i = 0; i < 9; i++ )
		{
			int pick = UnityEngine.Random.Range(0,numbersLeftToSort.Count);
			
			levelsRandomSortSecond.Add(numbersLeftToSort[pick]);
			numbersLeftToSort.RemoveAt(pick);
		}
		
		// Only the first three entries of each permutation are used, one pair per floor, so no two
		// floors share a value from the same list. If the lists begin 4,0,7 and 2,8,1, the floors
		// get (4,2), (0,8) and (7,1).
		TowerRevisedDungeon newTower = new TowerRevisedDungeon(levelsRandomSortFirst[0],levelsRandomSortSecond[0],0);
		newTower.SetStairs(new GridPos(5,6));
		childDungeons.Add(newTower);
		
        newTower = new TowerRevisedDungeon(levelsRandomSortFirst[1],levelsRandomSortSecond[1],1);
		newTower.SetStairs(new GridPos(8,11));
		childDungeons.Add(newTower);
		
        newTower = new TowerRevisedDungeon(levelsRandomSortFirst[2],levelsRandomSortSecond[2],2);
		newTower.SetStairs(new GridPos(11,8));
		childDungeons.Add(newTower);
		
		// Added after the three floors, so it is the last child dungeon.
		Tower_Final towerFinal = new Tower_Final();
        childDungeons.Add(towerFinal);
		
		bossTypeList.Add(typeof(GoatTowerBoss));

		difficultyRating = Difficulty.Hard;
		
		// With no kingdom, forceQuest is left untouched here. With one, the quest is set, then
		// cleared again if any dungeon's exact type is ViciousTowerDungeon_Building.
		if(KingdomManager.kingdom != null)
		{
			forceQuest = typeof(GoatTowerQuest01);
			
			foreach( DungeonBuildingBase _dungeon in KingdomManager.kingdom.Dungeons )
			{
				if( _dungeon.GetType() == typeof(ViciousTowerDungeon_Building) )
				{
					forceQuest = null;
				}
			}
		}
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
		base.Build(_gridManager,_isRoot);
		
		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(DragonSpawn));
		enemyTypeList.Add(typeof(MeatMan));
		enemyTypeList.Add(typeof(Goat));
		enemyTypeList.Add(typeof(Wraith));
		enemyTypeList.Add(typeof(GooBlob));
		enemyTypeList.Add(typeof(Golem));
		enemyTypeList.Add(typeof(Gorgon));
		enemyTypeList.Add(typeof(Zombie));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(Goblin));
		
        BuildLevel(_gridManager, new TowerSetPieceGenerator(),new DesertTileset(), _isRoot);
        
        // Reveals x and y from 4 to 12 inclusive, a 9 by 9 block of 81 cells.
        for(int x = 4; x < 13; x++)
        {
            for(int y = 4; y < 13; y++)
            {
                myGrid.RevealGrid(x,y);
            }
        }
        EventManager.AddHandler( new GoatTowerHandler(4) );
    }
	/// <summary>
	/// The eleven cells, which include the three floor stair positions, carry Flyable only while
	/// base placement runs. Afterwards each is set to Passable, whatever flags it had before.
	/// </summary>
	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
	    myGrid.SetGridFlags(new GridPos(8, 5), GridFlags.Flyable);
        myGrid.SetGridFlags(new GridPos(5, 6), GridFlags.Flyable);
        myGrid.SetGridFlags(new GridPos(5, 8), GridFlags.Flyable);
        myGrid.SetGridFlags(new GridPos(5, 10), GridFlags.Flyable);
        myGrid.SetGridFlags(new GridPos(6, 11), GridFlags.Flyable);
        myGrid.SetGridFlags(new GridPos(8, 11), GridFlags.Flyable);
        myGrid.SetGridFlags(new GridPos(10, 11), GridFlags.Flyable);
        myGrid.SetGridFlags(new GridPos(11, 10), GridFlags.Flyable);
        myGrid.SetGridFlags(new GridPos(11, 8), GridFlags.Flyable);
        myGrid.SetGridFlags(new GridPos(11, 6), GridFlags.Flyable);
        myGrid.SetGridFlags(new GridPos(8, 8), GridFlags.Flyable);
		
		base.PlaceEnemies( _placeWeight,  _upperBound );

        myGrid.SetGridFlags(new GridPos(8, 5), GridFlags.Passable);
        myGrid.SetGridFlags(new GridPos(5, 6), GridFlags.Passable);
        myGrid.SetGridFlags(new GridPos(5, 8), GridFlags.Passable);
        myGrid.SetGridFlags(new GridPos(5, 10), GridFlags.Passable);
        myGrid.SetGridFlags(new GridPos(6, 11), GridFlags.Passable);
        myGrid.SetGridFlags(new GridPos(8, 11), GridFlags.Passable);
        myGrid.SetGridFlags(new GridPos(10, 11), GridFlags.Passable);
        myGrid.SetGridFlags(new GridPos(11, 10), GridFlags.Passable);
        myGrid.SetGridFlags(new GridPos(11, 8), GridFlags.Passable);
        myGrid.SetGridFlags(new GridPos(11, 6), GridFlags.Passable);
        myGrid.SetGridFlags(new GridPos(8, 8), GridFlags.Passable);
		
	}
    /// <summary>
    /// Overridden to do nothing, so this dungeon never gets altars.
    /// </summary>
    protected override void PlaceAltars()
    {
        return;
    }
    protected override void FinalisePickups()
    {
       // Fifteen GoldSpawnEvents, each with argument 2 at a default GridPos, are queued before the
       // base pickups.
       for (int i = 0; i < 15; i++)
            AddItemEvent(typeof(GoldSpawnEvent), new object[] {2}, new GridPos());
        base.FinalisePickups();
    }
}
