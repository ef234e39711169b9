/// <summary>
/// Builds a deep-cave level without revealing it, then spawns one TikkiTookiAvatar at (11, 11) and
/// eight DungeonStairsSpawnEvent items before the base pickup step runs.
/// </summary>
public class GodsTikkiTookiSetPiece : DungeonBuilderBase
{
	public GodsTikkiTookiSetPiece()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new TikkiTookiSetPieceGenerator(), new DeepCaveTileset(), _isRoot);
	}

	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TikkiTookiAvatar), 1, myGrid, new GridPos(11, 11)));
		// Each stairs event gets myGrid and a second position as its arguments and is placed at
		// the third argument; the eight placement cells form four adjacent pairs, such as (9, 6)
		// and (10, 6), and no two share a cell.
		AddItemEvent(typeof(DungeonStairsSpawnEvent), new object[2] { myGrid, new GridPos(4, 15) }, new GridPos(9, 6));
		AddItemEvent(typeof(DungeonStairsSpawnEvent), new object[2] { myGrid, new GridPos(15, 4) }, new GridPos(10, 6));
		AddItemEvent(typeof(DungeonStairsSpawnEvent), new object[2] { myGrid, new GridPos(17, 9) }, new GridPos(9, 13));
		AddItemEvent(typeof(DungeonStairsSpawnEvent), new object[2] { myGrid, new GridPos(4, 4) }, new GridPos(10, 13));
		AddItemEvent(typeof(DungeonStairsSpawnEvent), new object[2] { myGrid, new GridPos(15, 15) }, new GridPos(6, 9));
		AddItemEvent(typeof(DungeonStairsSpawnEvent), new object[2] { myGrid, new GridPos(9, 2) }, new GridPos(6, 10));
		AddItemEvent(typeof(DungeonStairsSpawnEvent), new object[2] { myGrid, new GridPos(10, 17) }, new GridPos(13, 9));
		AddItemEvent(typeof(DungeonStairsSpawnEvent), new object[2] { myGrid, new GridPos(2, 10) }, new GridPos(13, 10));
		base.FinalisePickups();
	}
}
