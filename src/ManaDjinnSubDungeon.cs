/// <summary>
/// Builds an open area on the necro tileset and queues one Djinn spawn, carrying a ManaPotionItem,
/// at a random clear cell before the base pickups.
/// </summary>
public class ManaDjinnSubDungeon : DungeonBuilderBase
{
	public ManaDjinnSubDungeon()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new OpenAreaGenerator(4, 5, 5, 2, 2), new NecroTileset(), _isRoot);
	}

	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Djinn), 5, myGrid, myGrid.GetRandomClearGridPos(), new ManaPotionItem()));
		base.FinalisePickups();
	}
}
