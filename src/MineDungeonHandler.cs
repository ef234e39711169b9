/// <summary>
/// Gives a WallCrunchItem drop on every third qualifying kill, starting with the first one. Only
/// non-boss enemies in the main dungeon that lack a NoExperienceEffect qualify.
/// </summary>
public class MineDungeonHandler : GameEventHandler
{
	#region class attributes
	int killNum;
	#endregion

	public MineDungeonHandler() : base(4)
	{
		killNum = 1;
		typeList.Add(typeof(EnemyDeathEvent));
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		if(!_event.enemy.IsBoss && !_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)) &&
			_event.enemy.ParentLevel.IsMainDungeon)
		{
			killNum--;
			// With a starting value of 1, the first, fourth, seventh and later qualifying kills
			// drop the item.
			if (killNum <= 0)
			{
				_event.enemy.DropItem = new WallCrunchItem();
				killNum = 3;  // 3 kills until the next drop.
			}
		}
	}
}
