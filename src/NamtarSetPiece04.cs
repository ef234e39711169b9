/*
 * Builds the second pit level the same way as NamtarSetPiece03, with a partial reveal for every
 * block and sourcePos at (2,14), but queues only a NamtarBoss6 at (2,1).
 */
using UnityEngine;

public class NamtarSetPiece04 : DungeonBuilderBase
{
	public NamtarSetPiece04()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new NamtarPitGenerator02(), new DeepCaveTileset(), _isRoot);

		for (int i = 0; i < myGrid.xBlocks; i++) {
			for (int j = 0; j < myGrid.yBlocks; j++) {
					
				EventManager.AddEvent(new PartiallyRevealEvent(myGrid, i, j));
					
			}
		}

		sourcePos = new GridPos(2, 14);
	}

	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(NamtarBoss6), 10, myGrid, new GridPos(2, 1), null));



		base.FinalisePickups();
	}
}
