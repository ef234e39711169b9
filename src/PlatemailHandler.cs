using UnityEngine;
using System;

/// <summary>
/// Platemail hardens with its wearer: one stack per player level, each stack 2 physical
/// resistance, capped by the player's MaxResistance. bonus counts the stacks so they can be taken
/// back off.
/// </summary>
public class PlatemailHandler : GameEventHandler
{
	public int bonus;

	private PlatemailItem item;

	public PlatemailHandler(PlatemailItem _item) : base(99)
	{
		item = _item;

		typeList.Add(typeof(RemovePlatemailEvent));
		typeList.Add(typeof(LevelUpEvent));
		typeList.Add(typeof(ChangeLevelNumberEvent));

		bonus = 0;
	}

	/// <summary>
	/// Brings the stacks to the player's level both ways, so a lowered level gives stacks back.
	/// </summary>
	public void Calculate()
	{
		while (bonus < GameManager.player.Level)
		{
			GameManager.player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(GameManager.player.Effects, 2f, GameManager.player.MaxResistance));
			bonus++;
		}

		while (bonus > GameManager.player.Level && bonus > 0)
		{
			GameManager.player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(GameManager.player.Effects, 2f, GameManager.player.MaxResistance));
			bonus--;
		}

		item.UpdateDescription();
	}

	public void ProcessGameEvent(LevelUpEvent _event)
	{
		Calculate();
	}

	public void ProcessGameEvent(ChangeLevelNumberEvent _event)
	{
		Calculate();
	}

	public void ProcessGameEvent(RemovePlatemailEvent _event)
	{
		// All stacks go at once.
		if (bonus > 0)
		{
			GameManager.player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(GameManager.player.Effects, 2f * bonus, GameManager.player.MaxResistance));
		}
		bonus = 0;

		EventManager.RemoveHandler(this);
	}
}
