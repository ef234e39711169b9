/// <summary>
/// Builds the naga commander room on swamp ruins, places a FindNagaEvent trigger at (3, 1), and
/// spawns a commander, two slaves and two columns of naga before the base pickups.
/// </summary>
public class NagaCommanderSetPiece : DungeonBuilderBase
{
	public NagaCommanderSetPiece()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new NagaCommanderSetPieceGenerator(), new SwampRuinTileset(), _isRoot);
	}

	protected override void FinalisePickups()
	{
		AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[2] { typeof(FindNagaEvent), "textures/Blank" }, new GridPos(3, 1));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(NagaCommanderPacifist), 10, myGrid, new GridPos(3, 5)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(NagaSlavePacifist), 1, myGrid, new GridPos(2, 4)));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(NagaSlavePacifist), 1, myGrid, new GridPos(4, 4)));
		// i runs 1 to 5, so rows 1 to 5 each get a NagaPacifist at x 1 and at x 5, ten in total.
		for (int i = 1; i < 6; i++)
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(NagaPacifist), 5, myGrid, new GridPos(1, i)));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(NagaPacifist), 5, myGrid, new GridPos(5, i)));
		}
		base.FinalisePickups();
	}
}
