/*
 * Builds and reveals a deep-cave set-piece level, then queues a single OrcFindPacifist at (6,4)
 * before the base pickup step.
 */
using UnityEngine;

public class OrcSetPiece : DungeonBuilderBase
{
	public OrcSetPiece()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new OrcSetPieceGenerator(), new DeepCaveTileset(), _isRoot);

		RevealGrid();
	}

	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(OrcFindPacifist), 1, myGrid, new GridPos(6, 4), null));

		base.FinalisePickups();
	}
}
