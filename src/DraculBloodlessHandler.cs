/// <summary>
/// Counts down on each spawned enemy that is neither a plant subclass nor already bloodless. When
/// the count reaches zero, that enemy becomes bloodless and the count restarts at 4.
/// </summary>
public class DraculBloodlessHandler : GameEventHandler
{
	public DraculBloodlessHandler(int _bloodCount) : base(10)
	{
		this.typeList.Add(typeof(EnemySpawnEvent));
		this.bloodCount = _bloodCount;
	}

	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		EnemyBase enemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
		if (!enemy.GetType().IsSubclassOf(typeof(PlantBase)) && !enemy.Effects.CheckEffect(typeof(BloodlessEffect)))
		{
			this.bloodCount--;
			if (this.bloodCount == 0)
			{
				enemy.Effects.AddEffect(typeof(BloodlessEffect));
				this.bloodCount = 4;
			}
		}
	}

	private int bloodCount;
}
