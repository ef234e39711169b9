/*
 * Three boss set pieces each build a level from a set-piece or open-area generator with a
 * cave-style tileset. Each then queues one boss spawn, handing it a heart item, before the base
 * pickup step. The first two place their boss at a fixed cell, while the third asks the grid for a
 * random clear position.
 */
using UnityEngine;

public class FindTransmuterBoss1SetPiece : DungeonBuilderBase
{
	public FindTransmuterBoss1SetPiece()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new MysteraTempleSetPieceGenerator(), new CaveTileset(), _isRoot);
	}

	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TransmuterBoss1), 10, myGrid, new GridPos(7, 11), new TransmuterStoneHeartItem()));

		base.FinalisePickups();
	}
}


public class FindTransmuterBoss2SetPiece : DungeonBuilderBase
{
	public FindTransmuterBoss2SetPiece()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new TaurogColosseumSetPieceGenerator(), new IceCaveTileset(), _isRoot);
	}

	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TransmuterBoss2), 10, myGrid, new GridPos(7, 7), new TransmuterIceHeartItem()));
		
		base.FinalisePickups();
	}
}


public class FindTransmuterBoss3SetPiece : DungeonBuilderBase
{
	public FindTransmuterBoss3SetPiece()
	{
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new OpenAreaGenerator(4, 5, 5, 2, 2, false), new CaveTileset(), _isRoot);
	}
	
	protected override void FinalisePickups()
	{
		// The position is drawn from myGrid when this method runs, so it depends on the grid's
		// contents at that moment.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TransmuterBoss3), 10, myGrid, myGrid.GetRandomClearGridPos(1), new TransmuterRockHeartItem()));

		base.FinalisePickups();
	}
}
