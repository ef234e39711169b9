/*
 * Builds a pit level whose child, NamtarSetPiece04, is registered in the constructor. It queues a
 * partial reveal for every block, sets sourcePos, and in the pickup step queues a NamtarBoss5 and
 * three imps.
 */
using UnityEngine;

public class NamtarSetPiece03 : DungeonBuilderBase
{
	public NamtarSetPiece03()
	{
		childDungeons.Add(new NamtarSetPiece04());
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new NamtarPitGenerator01(), new DeepCaveTileset(), _isRoot);

		// Queues one PartiallyRevealEvent per block, using the block counts of myGrid after
		// BuildLevel; a 4 by 5 block grid would queue 20 events.
		for (int i = 0; i < myGrid.xBlocks; i++) {
			for (int j = 0; j < myGrid.yBlocks; j++) {

				EventManager.AddEvent(new PartiallyRevealEvent(myGrid, i, j));
					
			}
		}

		sourcePos = new GridPos(2, 14);
	}

	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(NamtarBoss5), 10, myGrid, new GridPos(2, 2), null));

		EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 5, myGrid, new GridPos(), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 7, myGrid, new GridPos(), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 8, myGrid, new GridPos(), null));

		base.FinalisePickups();
	}
}
