/// <summary>
/// Builds a colosseum level on the pain tileset, reveals the whole grid, and places one
/// FindTaurogEvent quest trigger at (7, 7) before the base pickup step runs.
/// </summary>
public class GodsTaurogSetPiece : DungeonBuilderBase
{
	public GodsTaurogSetPiece()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new TaurogColosseumSetPieceGenerator(), new DungeonPainTileset(), _isRoot);
		RevealGrid();
	}

	protected override void FinalisePickups()
	{
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[2] { typeof(FindTaurogEvent), 16396 }, new GridPos(7, 7));
		base.FinalisePickups();
	}
}
