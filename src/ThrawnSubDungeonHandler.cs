/// <summary>
/// Stages Sir Thrawn's grave. The first GraveStoneReadEvent02 summons him on the gravestone's cell,
/// removes the floor at (3,6) and partly conceals the grid. His death puts that floor back.
/// </summary>
public class ThrawnSubDungeonHandler : GameEventHandler
{
	private bool summonPravesh;

	private bool summonThrawn;

	public ThrawnSubDungeonHandler()
		: base(5)
	{
		typeList.Add(typeof(GraveStoneReadEvent02));
		typeList.Add(typeof(EnemyDeathEvent));
	}

	public virtual void ProcessGameEvent(GraveStoneReadEvent02 _event)
	{
		if (!summonThrawn)
		{
			EventManager.AddEventAtEndOfQueue(new EnemySpawnEvent(typeof(SirThrawn), GameManager.player.Level, GameManager.gridManager.CurrentGrid, new GridPos(_event.item.gridX, _event.item.gridY), null));
			EventManager.AddEvent(new AnimBlinkEvent(new GridPos(_event.item.gridX, _event.item.gridY), 0.001f));
			EventManager.AddEvent(new FloorRemoveEvent(new GridPos(3, 6)));
			summonThrawn = true;
			for (int i = 0; i < GameManager.gridManager.CurrentGrid.xBlocks; i++)
			{
				for (int j = 0; j < GameManager.gridManager.CurrentGrid.yBlocks; j++)
				{
					// Keeps the 3x3 block around the grave visible: with the grave at (4,4), cells
					// (3..5, 3..5) stay and (6,4) is concealed.
					if (System.Math.Abs(i - _event.item.gridX) > 1 || System.Math.Abs(j - _event.item.gridY) > 1)
					{
						GameManager.gridManager.CurrentGrid.PartiallyConcealGrid(i, j);
					}
				}
			}
		}
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		if (_event.enemy.GetType() == typeof(SirThrawn))
		{
			EventManager.AddEvent(new FloorAddEvent(new GridPos(3, 6)));
		}
	}
}
