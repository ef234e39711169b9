/// <summary>
/// Builds an open cave area and queues one GooBlob spawn, carrying a HealthPotionItem, at a random
/// clear cell of myGrid before the base pickups.
/// </summary>
public class HealthGooSubDungeon : DungeonBuilderBase
{
	public HealthGooSubDungeon()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new OpenAreaGenerator(4, 5, 5, 2, 2), new DeepCaveTileset(), _isRoot);
	}

	protected override void FinalisePickups()
	{
		EventManager.AddEvent(new EnemySpawnEvent(typeof(GooBlob), 5, myGrid, myGrid.GetRandomClearGridPos(), new HealthPotionItem()));
		base.FinalisePickups();
	}
}
