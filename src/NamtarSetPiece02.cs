/// <summary>
/// Builds the second Namtar pit with NamtarSetPiece03 as its child, partially reveals every block,
/// sets sourcePos to (2, 14), and spawns NamtarBoss4 at (2, 2) with three Imp groups.
/// </summary>
public class NamtarSetPiece02 : DungeonBuilderBase
{
	public NamtarSetPiece02()
	{
		childDungeons.Add(new NamtarSetPiece03());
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
		// Assigned after BuildLevel and the reveal loop, so this is the value left in sourcePos
		// when Build returns.
		sourcePos = new GridPos(2, 14);
	}

	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(NamtarBoss4), 10, myGrid, new GridPos(2, 2)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 3, myGrid, new GridPos()));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 5, myGrid, new GridPos()));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 6, myGrid, new GridPos()));
		base.FinalisePickups();
	}
}
