using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Gives the bear its whims: on its TeddyBearTriggerEvent it puts one perk and one flaw, the
/// newest rolls of the item's lists, on the player and shows them in the item's description; on the
/// TeddyBearRemoveEvent carrying the same lists it takes them off again and leaves.
/// Perks: 0 +1 health per level, 1 +1 max mana, 2 +10% damage, 3 +10 physical resistance,
/// 4 +10 magic resistance. Flaws: 0 -1 health per level, 1 -1 max mana, 2 -10% damage,
/// 3 -5 max health.
/// </summary>
public class TeddyBearHandler : GameEventHandler
{
	private TeddyBearItem item;

	// The lists of the bear this handler serves, and the pair in force (-1 while none is).
	private List<int> perkList;
	private int perk;
	private int flaw;

	public TeddyBearHandler(TeddyBearItem _item) : base(5)
	{
		item = _item;
		perkList = null;
		perk = -1;
		flaw = -1;

		typeList.Add(typeof(TeddyBearTriggerEvent));
		typeList.Add(typeof(TeddyBearRemoveEvent));
	}

	public virtual void ProcessGameEvent(TeddyBearTriggerEvent _event)
	{
		// A handler serves the first trigger it sees; another bear's later pickup has its own.
		if (perkList != null)
		{
			return;
		}
		perkList = _event.perk;
		perk = _event.perk[_event.perk.Count - 1];
		flaw = _event.flaw[_event.flaw.Count - 1];

		ChangePerk(_event.player, perk, 1);
		ChangeFlaw(_event.player, flaw, 1);
		item.SetDescription(perk, flaw);
	}

	public virtual void ProcessGameEvent(TeddyBearRemoveEvent _event)
	{
		if (_event.perk != perkList)
		{
			return;
		}
		ChangePerk(_event.player, perk, -1);
		ChangeFlaw(_event.player, flaw, -1);
		EventManager.RemoveHandler(this);
	}

	/// <summary>
	/// _sign 1 gives the perk, -1 takes it back.
	/// </summary>
	private void ChangePerk(PlayerObject _player, int _perk, int _sign)
	{
		switch (_perk)
		{
		case 0:
			_player.HealthBonus += _sign;
			break;
		case 1:
			ChangeManaMax(_player, _sign);
			break;
		case 2:
			_player.BonusDamagePercentage += 10 * _sign;
			break;
		case 3:
			ChangeResistance(_player, typeof(PhysicalResistEffect), new PhysicalResistEffect(_player.Effects, 10f, _player.MaxResistance), _sign);
			break;
		case 4:
			ChangeResistance(_player, typeof(MagicResistEffect), new MagicResistEffect(_player.Effects, 10f, _player.MaxResistance), _sign);
			break;
		}
	}

	/// <summary>
	/// _sign 1 gives the flaw, -1 takes it back.
	/// </summary>
	private void ChangeFlaw(PlayerObject _player, int _flaw, int _sign)
	{
		switch (_flaw)
		{
		case 0:
			_player.HealthBonus -= _sign;
			break;
		case 1:
			ChangeManaMax(_player, -_sign);
			break;
		case 2:
			_player.BonusDamagePercentage -= 10 * _sign;
			break;
		case 3:
			_player.HealthMax -= 5 * _sign;
			// Lowering the maximum does not lower current health, so health is clamped to it.
			if (_player.Health > _player.HealthMax)
			{
				_player.Health = _player.HealthMax;
			}
			break;
		}
	}

	private void ChangeManaMax(PlayerObject _player, int _change)
	{
		_player.ManaMax += _change;
		if (_player.Mana > _player.ManaMax)
		{
			_player.Mana = _player.ManaMax;
		}
	}

	private void ChangeResistance(PlayerObject _player, System.Type _effectType, AppliedEffect _effect, int _sign)
	{
		if (_sign > 0)
		{
			_player.Effects.AddEffectInstance(_effectType, _effect);
		}
		else
		{
			_player.Effects.RemoveEffectInstance(_effectType, _effect);
		}
	}
}
