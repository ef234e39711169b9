/// <summary>
/// Watches for three troll pieces standing in order on one row and, when they do, swaps them for a
/// new floor tile. The level is recorded when a WorldTroll01 spawns. After every retreat,
/// knock-back, player swap or enemy blink, GridFillCheck tests cells (6,8), (7,8) and (8,8) for
/// WorldTroll01, 02 and 03 in that order.
/// </summary>
public class NewWorldSubDungeonHandler : GameEventHandler
{
	private int messageCount;

	private GridLevel dungeon;

	public NewWorldSubDungeonHandler()
		: base(5)
	{
		typeList.Add(typeof(EnemySpawnEvent));
		typeList.Add(typeof(EnemyRetreatEvent));
		typeList.Add(typeof(EnemyKnockBackEvent));
		typeList.Add(typeof(PlayerSwapSuccessEvent));
		typeList.Add(typeof(EnemyBlinkEvent));
		messageCount = 0;
	}

	public void GridFillCheck()
	{
		// Each IsEnemy test comes before its GetEnemy, so GetType is reached only for a cell that
		// reports an enemy; any other type or any other order fails the check.
		if (dungeon.IsEnemy(6, 8) && dungeon.GetEnemy(6, 8).GetType() == typeof(WorldTroll01) && dungeon.IsEnemy(7, 8) && dungeon.GetEnemy(7, 8).GetType() == typeof(WorldTroll02) && dungeon.IsEnemy(8, 8) && dungeon.GetEnemy(8, 8).GetType() == typeof(WorldTroll03))
		{
			EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(6, 8), 0.001f));
			EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(7, 8), 0.001f));
			EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(8, 8), 0.001f));
			EventManager.AddEvent(new FloorAddEvent(new GridPos(7, 5)));
			EventManager.AddEvent(new EnemyQuietRemoveEvent(dungeon.GetEnemy(6, 8)));
			EventManager.AddEvent(new EnemyQuietRemoveEvent(dungeon.GetEnemy(7, 8)));
			EventManager.AddEvent(new EnemyQuietRemoveEvent(dungeon.GetEnemy(8, 8)));
		}
	}

	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		if (_event.enemyType == typeof(WorldTroll01))
		{
			dungeon = _event.parentLevel;
		}
	}

	public virtual void ProcessGameEvent(EnemyRetreatEvent _event)
	{
		GridFillCheck();
	}

	public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
	{
		GridFillCheck();
	}

	public virtual void ProcessGameEvent(PlayerSwapSuccessEvent _event)
	{
		GridFillCheck();
	}

	public virtual void ProcessGameEvent(EnemyBlinkEvent _event)
	{
		GridFillCheck();
	}
}
