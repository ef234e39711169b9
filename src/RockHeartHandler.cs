using UnityEngine;
using System;

/// <summary>
/// Every wall broken on the player's level gives the player a layer of stone skin. Runs before
/// TerrainChangeHandler (5), so the cell still shows whether it was a wall.
/// </summary>
public class RockHeartHandler : GameEventHandler
{

	public RockHeartHandler() : base(1)
	{
		typeList.Add(typeof(WallRemoveEvent));
	}

	public virtual void ProcessGameEvent(WallRemoveEvent _event)
	{
		if (_event.grid == GameManager.gridManager.CurrentGrid && _event.grid.InBounds(_event.pos)
			&& _event.grid.IsWall(_event.pos.x, _event.pos.y))
		{
			GameManager.player.Effects.AddEffect(typeof(StoneSkinEffect));
		}
	}

	/// <summary>
	/// The handler holds no state, so any two are the same; TransmuterRockHeartItem removes its
	/// handler by passing a new one to EventManager.RemoveHandler.
	/// </summary>
	public override bool Equals(object _other)
	{
		return _other != null && _other.GetType() == GetType();
	}

	public override int GetHashCode()
	{
		return GetType().GetHashCode();
	}
}
