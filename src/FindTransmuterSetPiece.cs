/*
 * Builds and reveals a deep-cave set-piece level, then queues a TransmuterFindPacifist at (12,12).
 * After the base pickup step has run, it writes a line to the Unity console.
 */
using UnityEngine;

public class FindTransmuterSetPiece : DungeonBuilderBase
{
	public FindTransmuterSetPiece()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new TikkiTookiSetPieceGenerator(), new DeepCaveTileset(), _isRoot);

		RevealGrid();
	}

	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TransmuterFindPacifist), 1, myGrid, new GridPos(12, 12), null));

		base.FinalisePickups();

		Debug.Log("TRANSMUTE");
	}
}
