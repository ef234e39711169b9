/// <summary>
/// Gives corrosion to enemies below the player's level on every grid in the stack.
/// </summary>
public class EarthmotherCorrodeHandler : GameEventHandler
{
	public EarthmotherCorrodeHandler() : base(10)
	{
		typeList.Add(typeof(LevelUpEvent));
		typeList.Add(typeof(ChangeLevelNumberEvent));
	}

	/// <summary>
	/// Scans every cell of every grid in the stack. Only enemies strictly below the player's level
	/// gain corrosion, and enemies already corroded are skipped so the effect is not added twice.
	/// </summary>
	private void ApplyCorrosion()
	{
		foreach (GridLevel gridLevel in GameManager.gridManager.GridStack)
		{
			for (int i = 0; i < gridLevel.xBlocks; i++)
			{
				for (int j = 0; j < gridLevel.yBlocks; j++)
				{
					EnemyBase enemy = gridLevel.GetEnemy(i, j);
					if (enemy != null && enemy.Level < GameManager.player.Level && !enemy.Effects.CheckEffect(typeof(CorrosiveEffect)))
					{
						enemy.Effects.AddEffect(typeof(CorrosiveEffect));
					}
				}
			}
		}
	}

	/// <summary>
	/// Both level-change routes rerun the full scan, catching enemies the new level has overtaken.
	/// </summary>
	public virtual void ProcessGameEvent(LevelUpEvent _event)
	{
		this.ApplyCorrosion();
	}

	public virtual void ProcessGameEvent(ChangeLevelNumberEvent _event)
	{
		this.ApplyCorrosion();
	}
}
