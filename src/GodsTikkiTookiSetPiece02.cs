/// <summary>
/// Builds a CultGoatGenerator level on the swamp tileset, left unrevealed, and spawns a single
/// TikkiTooki01 at (1, 1) before the base pickup step.
/// </summary>
public class GodsTikkiTookiSetPiece02 : DungeonBuilderBase
{
	public GodsTikkiTookiSetPiece02()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new CultGoatGenerator(), new SwampRuinTileset(), _isRoot);
	}

	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TikkiTooki01), 1, myGrid, new GridPos(1, 1)));
		base.FinalisePickups();
	}
}
