/// <summary>
/// Builds the first Namtar pit on the necro tileset with a NamtarSetPiece02 registered as its
/// child, partially reveals every block, and spawns NamtarBoss3 at (2, 2) plus three Imp groups.
/// </summary>
public class NamtarSetPiece01 : DungeonBuilderBase
{
	public NamtarSetPiece01()
	{
		// Each constructor in the chain adds the next set piece, so creating this one also creates
		// NamtarSetPiece02 and, through it, NamtarSetPiece03.
		childDungeons.Add(new NamtarSetPiece02());
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new NamtarPitGenerator01(), new NecroTileset(), _isRoot);
		for (int i = 0; i < myGrid.xBlocks; i++)
		{
			for (int j = 0; j < myGrid.yBlocks; j++)
			{
				EventManager.AddEvent(new PartiallyRevealEvent(myGrid, i, j));
			}
		}
	}

	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(NamtarBoss3), 10, myGrid, new GridPos(2, 2)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 1, myGrid, new GridPos()));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 3, myGrid, new GridPos()));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 4, myGrid, new GridPos()));
		base.FinalisePickups();
	}
}
