/*
 * Builds a damp dungeon level with one stair and registers a SmugglerDenHandler. It then searches
 * outward from the root dungeon's player for an in-bounds clear cell. That cell is marked Occupied
 * in the root grid and becomes this dungeon's sourcePos.
 */
using UnityEngine;

public class SmugglerNetwork : DungeonBuilderBase
{
	public SmugglerNetwork()
	{
		numStairs = 1;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new SmugglerGenerator(), new DungeonDampTileset(), _isRoot);

		playerPos.x = -1;
		playerPos.y = -1;

		EventManager.AddHandler(new SmugglerDenHandler(myGrid));

		GridPos p = new GridPos();
		bool bFound = false;
		int distance = 2;
		// Each pass tests offsets from -(distance-1) to distance-1 around the player, skipping
		// (0,0). With distance 2 the first tries are (-1,-1), (0,-1), (1,-1), (-1,0) and (1,0),
		// and a miss widens the square by one.
		while (!bFound) {
			int dx = -distance;
			int dy = -(distance - 1);
			
			while (!bFound &&  dy < distance) {
				
				dx++;
				if (dx == distance) {
					
					dx = -(distance - 1);
					dy++;
					
				}
				if (dx == 0 && dy == 0) {
					
					dx++;
					
				}
				
				p = new GridPos(_gridManager.RootDungeon.PlayerPos.x + dx, _gridManager.RootDungeon.PlayerPos.y + dy);
				
				if (_gridManager.RootDungeon.MyGrid.InBounds(p) &&
				    _gridManager.RootDungeon.MyGrid.IsClear(p.x, p.y)) {
					
					bFound = true;
					
				}
			}

			distance += 1;
		}
		

		// ORing in Occupied keeps the cell's existing flags.
		_gridManager.RootDungeon.MyGrid.SetGridFlags(p, _gridManager.RootDungeon.MyGrid.GetGridFlags(p) | GridFlags.Occupied);
		
		sourcePos  = p;

	}
}
