/// <summary>
/// Builds a 20-by-20 desert level from PactmakerGenerator and reveals the grid, then places a
/// FindPactmakerEvent quest trigger and a GodPactmaker altar on the same cell (9, 9) before the
/// base pickup step.
/// </summary>
public class GodsPactmakerSetPiece : DungeonBuilderBase
{
	public GodsPactmakerSetPiece()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new PactmakerGenerator(20, 20), new DesertTileset(), _isRoot);
		RevealGrid();
	}

	protected override void FinalisePickups()
	{
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[2] { typeof(FindPactmakerEvent), "textures/Blank" }, new GridPos(9, 9));
		AddItemEvent(typeof(AltarSpawnEvent), new object[1] { new GodPactmaker() }, new GridPos(9, 9));
		base.FinalisePickups();
	}
}
