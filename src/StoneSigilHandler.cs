using UnityEngine;

/// <summary>
/// The whole stone sigil gives 10 piety at every level up, until the sigil leaves the inventory.
/// </summary>
public class StoneSigilHandler : GameEventHandler
{
	public StoneSigilHandler(StoneSigilItem _item) : base(5)
	{
		typeList.Add(typeof(LevelUpEvent));
		typeList.Add(typeof(RemoveStoneSigilEvent));
	}

	public virtual void ProcessGameEvent(LevelUpEvent _event)
	{
		EventManager.AddEvent(new PlayerPietyEvent(_event.player, 10));
	}

	public virtual void ProcessGameEvent(RemoveStoneSigilEvent _event)
	{
		EventManager.RemoveHandler(this);
	}
}
