/// <summary>
/// Builds and reveals a halfling level, adds three blood spawn events with no arguments and one
/// HalflingFindPacifist at (3, 2), then runs the base pickups.
/// </summary>
public class HalflingSetPiece : DungeonBuilderBase
{
	public HalflingSetPiece()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new HalflingSetPieceGenerator(), new DungeonTileset(), _isRoot);
		RevealGrid();
	}

	protected override void FinalisePickups()
	{
		AddMultipleItemEvents(3, typeof(BloodSpawnEvent), new object[0]);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(HalflingFindPacifist), 1, myGrid, new GridPos(3, 2)));
		base.FinalisePickups();
	}
}
