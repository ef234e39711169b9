/// <summary>
/// Builds and reveals a forest grove level, registers a KnowledgeGroveHandler with the EventManager
/// during Build, and later spawns a GroveDruidPacifist at (5, 5) before the base pickups.
/// </summary>
public class KnowledgeGroveSetPiece : DungeonBuilderBase
{
	public KnowledgeGroveSetPiece()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new KnowledgeGroveSetPieceGenerator(), new ForestTileset(), _isRoot);
		EventManager.AddHandler(new KnowledgeGroveHandler());
		RevealGrid();
	}

	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(GroveDruidPacifist), 10, myGrid, new GridPos(5, 5)));
		base.FinalisePickups();
	}
}
