/*
 * Sets up a hard desert island level and changes how block distances are measured. Each grid block
 * gets its straight-line distance from the start position, rounded down, as its PlacementLevel.
 */
using UnityEngine;

public class OasisDungeon : DungeonBuilderBase
{
	
    public OasisDungeon()
    {
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(DesertRegion01));
		regionPool.Add(typeof(DesertRegion02));
		
		enemyLowerBound = 0.55f;
		enemyUpperBound = 0.3f;
		enemyToughness = 1.15f;
		
        bossTypeList.Add(typeof(DjinnBoss));
		difficultyRating = Difficulty.Hard;

    }
	
    public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);

		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Goblin));
		enemyTypeList.Add(typeof(Djinn));
		enemyTypeList.Add(typeof(AnimatedArmour));
		enemyTypeList.Add(typeof(DesertTroll));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(Zombie));

		BuildLevel(_gridManager,new IslandGenerator(20,20,3.0f,3.0f,true,false,2,true), new DesertTileset(), _isRoot);
		
		EventManager.AddHandler( new OasisDungeonHandler() );
	}
	
	/// <summary>
	/// Euclidean distance between two grid positions, treating x and y as coordinates in a plane.
	/// </summary>
	private float GetDistance( GridPos _pos1, GridPos _pos2 )
	{
		return Vector2.Distance(new Vector2(_pos1.x,_pos1.y), new Vector2(_pos2.x,_pos2.y));
	}
	
	/// <summary>
	/// Visits every block and returns the largest level it assigned. From start (0,0), block (3,4)
	/// gets FloorToInt(5.0) = 5 and block (1,1) gets FloorToInt(1.414) = 1. Terrain contents are
	/// never checked; only coordinates matter.
	/// </summary>
	public override int FindGridBlockDistances(GridPos _startPos)
	{
		int maxDistance = 0;
		myGrid.terrain[_startPos.x,_startPos.y].PlacementLevel = 0;
		for( int x = 0; x < myGrid.xBlocks; x++ )
		{
			for( int y = 0; y < myGrid.yBlocks; y++ )
			{
				myGrid.terrain[x,y].PlacementLevel = Mathf.FloorToInt(GetDistance( new GridPos(x,y),new GridPos(_startPos.x,_startPos.y) ));
				if( myGrid.terrain[x,y].PlacementLevel > maxDistance )
				{
					maxDistance = myGrid.terrain[x,y].PlacementLevel;
				}
			}
		}
		return maxDistance;
	}
}
