/*
 * Builds a temple set-piece level with the necro tileset and gives a ZombieTrapHandler five cells
 * in column x = 7, from y = 8 down to 4. The pickup step queues a gold event with argument 10 at
 * (7,11) and a warning signpost beside it at (7,10), on the same column as the trap cells.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZombieTrapSetPiece : DungeonBuilderBase
{
	public ZombieTrapSetPiece()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new MysteraTempleSetPieceGenerator(), new NecroTileset(), _isRoot);

		List<GridPos> zombies = new List<GridPos>();

		zombies.Add(new GridPos(7, 8));
		zombies.Add(new GridPos(7, 7));
		zombies.Add(new GridPos(7, 6));
		zombies.Add(new GridPos(7, 5));
		zombies.Add(new GridPos(7, 4));

		EventManager.AddHandler(new ZombieTrapHandler(MyGrid, zombies));
	}

	protected override void FinalisePickups()
	{
		AddItemEvent(typeof(GoldSpawnEvent), new System.Object[] { 10 }, new GridPos(7, 11));
		
		TextManager textManager = TextManager.getTextManager();
		
		AddItemEvent(typeof(SignpostSpawnEvent), new System.Object[] { textManager.GetText("SubDungeonSign_ZombieTrap_Warning") }, new GridPos(7, 10));


		base.FinalisePickups();
	}
}
