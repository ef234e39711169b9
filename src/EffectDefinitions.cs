/*
 * Defines status effects derived from AppliedEffect. Each constructor loads localized Description
 * and ShortDescription strings through TextManager keys and sets a sprite number. Stackable
 * effects override CombineEffect to add another instance's amount into this one and SplitEffect to
 * subtract it, reformatting the text each time; a SplitEffect calls Remove once the total reaches
 * zero or below. Several Apply and Remove overrides have side effects: they queue audio or codex
 * events through EventManager, shift the player's bonus damage, or add and remove other effects
 * through effectManager. SlowedEffect strips some effects on Apply and restores them on Remove,
 * and StoneSkinEffect adds its own PhysicalResistEffect instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LowerResistEffect : AppliedEffect
{
	/// <summary>
	/// Running sum of every combined instance. It stays a float so fractional amounts add up
	/// exactly before truncation. Unlike the magic and physical resist effects, this class has no
	/// cap.
	/// </summary>
	public float totalResistance;

	/// <summary>
	/// Whole-number value shown in the text. The (int) cast truncates toward zero, so a total of
	/// 12.9 is shown as 12.
	/// </summary>
	public int resistancePercentage;

	/// <summary>
	/// The resistance is stored as given. Both strings get the truncated percentage as their only
	/// format argument.
	/// </summary>
	public LowerResistEffect(EffectManager _effectManager, float _resistance)
		: base(_effectManager)
	{
		totalResistance = _resistance;
		resistancePercentage = (int)totalResistance;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_LowerResistEffect"), resistancePercentage);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_LowerResistEffect"), resistancePercentage);
		spriteNum = 6177;
	}

	/// <summary>
	/// The hard cast throws InvalidCastException if an effect of another type is passed. Example: a
	/// total of 10 combined with 15.5 becomes 25.5 and is shown as 25.
	/// </summary>
	public override void CombineEffect(AppliedEffect _effect)
	{
		totalResistance += ((LowerResistEffect)_effect).totalResistance;
		resistancePercentage = (int)totalResistance;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_LowerResistEffect"), resistancePercentage);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_LowerResistEffect"), resistancePercentage);
	}

	/// <summary>
	/// The text is refreshed before the removal check, so Remove runs with the updated strings.
	/// Example: 25.5 minus 15.5 leaves 10 and the effect stays; a further split of 10 leaves 0 and
	/// triggers Remove.
	/// </summary>
	public override void SplitEffect(AppliedEffect _effect)
	{
		totalResistance -= ((LowerResistEffect)_effect).totalResistance;
		resistancePercentage = (int)totalResistance;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_LowerResistEffect"), resistancePercentage);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_LowerResistEffect"), resistancePercentage);
		if (totalResistance <= 0f)
		{
			Remove();
		}
	}
}
public class MagicDamageEffect : AppliedEffect
{
	/// <summary>
	/// Fixed-text effect with no amount and no overrides beyond the constructor.
	/// </summary>
	public MagicDamageEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_MagicDamageEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_MagicDamageEffect");
		spriteNum = 6162;
	}
}
public class MagicResistEffect : AppliedEffect
{
	/// <summary>
	/// The uncapped sum of all combined instances. Only resistancePercentage is clamped, so later
	/// splits subtract from the true sum.
	/// </summary>
	public float totalResistance;

	public int resistancePercentage;

	/// <summary>
	/// Upper bound for the displayed percentage. It is also passed to Description as a second
	/// format argument.
	/// </summary>
	public int resistanceCap;

	public MagicResistEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		// The defaults are 25 with a cap of 75, so the clamp below does not trigger for this
		// constructor.
		totalResistance = 25f;
		resistanceCap = 75;
		resistancePercentage = (int)totalResistance;
		// Clamps the displayed value only. Example: a total of 90 with a cap of 75 shows 75, while
		// totalResistance keeps 90.
		if (resistancePercentage > resistanceCap)
		{
			resistancePercentage = resistanceCap;
		}
		// Description takes the percentage as {0} and the cap as {1}. ShortDescription takes only
		// the percentage.
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_MagicResistEffect"), resistancePercentage, resistanceCap);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_MagicResistEffect"), resistancePercentage);
		spriteNum = 6163;
	}

	public MagicResistEffect(EffectManager _effectManager, float _resistance, int _resistanceCap)
		: base(_effectManager)
	{
		totalResistance = _resistance;
		resistanceCap = _resistanceCap;
		resistancePercentage = (int)totalResistance;
		if (resistancePercentage > resistanceCap)
		{
			resistancePercentage = resistanceCap;
		}
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_MagicResistEffect"), resistancePercentage, resistanceCap);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_MagicResistEffect"), resistancePercentage);
		spriteNum = 6163;
	}

	public override void CombineEffect(AppliedEffect _effect)
	{
		totalResistance += ((MagicResistEffect)_effect).totalResistance;
		// Combining keeps the smaller of the two caps, so a merge can lower the cap but never
		// raise it. Example: caps 75 and 60 give 60. Then totals 50 and 40 give 90, shown as 60.
		resistanceCap = Mathf.Min(resistanceCap, ((MagicResistEffect)_effect).resistanceCap);
		resistancePercentage = (int)totalResistance;
		if (resistancePercentage > resistanceCap)
		{
			resistancePercentage = resistanceCap;
		}
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_MagicResistEffect"), resistancePercentage, resistanceCap);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_MagicResistEffect"), resistancePercentage);
	}

	public override void SplitEffect(AppliedEffect _effect)
	{
		totalResistance -= ((MagicResistEffect)_effect).totalResistance;
		// The cap here is also the minimum, so it can only fall. Splitting off the instance that
		// brought a lower cap does not restore the higher one. Example: with a cap of 60 and a
		// total of 90, splitting 40 leaves a total of 50 shown as 50 under cap 60.
		resistanceCap = Mathf.Min(resistanceCap, ((MagicResistEffect)_effect).resistanceCap);
		resistancePercentage = (int)totalResistance;
		if (resistancePercentage > resistanceCap)
		{
			resistancePercentage = resistanceCap;
		}
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_MagicResistEffect"), resistancePercentage, resistanceCap);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_MagicResistEffect"), resistancePercentage);
		// Removal depends on the uncapped float total, not on the clamped percentage.
		if (totalResistance <= 0f)
		{
			Remove();
		}
	}
}
/// <summary>
/// Fixed-text effect. SlowedEffect removes it on Apply and may add it back on Remove.
/// </summary>
public class MagicRetaliationEffect : AppliedEffect
{
	public MagicRetaliationEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_MagicRetaliationEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_MagicRetaliationEffect");
		spriteNum = 6164;
	}
}
public class ManaBurnEffect : AppliedEffect
{
	public ManaBurnEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_ManaBurnEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ManaBurnEffect");
		spriteNum = 6165;
	}

	/// <summary>
	/// AffectedEntity is a flag set. Player and Enemy are tested separately, so an entity
	/// carrying both bits queues both sounds.
	/// </summary>
	public override void Apply()
	{
		base.Apply();
		// ANDing with a single flag and comparing with Affects.None tests whether that bit is set.
		if ((effectManager.AffectedEntity & Affects.Player) > Affects.None)
		{
			EventManager.AddEvent(new AudioManaburnEvent(0f, _isOnPlayer: true));
		}
		if ((effectManager.AffectedEntity & Affects.Enemy) > Affects.None)
		{
			EventManager.AddEvent(new AudioManaburnEvent(0f, _isOnPlayer: false));
		}
	}
}
public class ManaBurnStrikeEffect : AppliedEffect
{

	/// <summary>
	/// Shares its sprite number with ManaBurnEffect, but uses its own text keys and does not
	/// override Apply.
	/// </summary>
	public ManaBurnStrikeEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_ManaBurnStrikeEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ManaBurnStrikeEffect");
		spriteNum = 6165;
	}
}
public class ManaStrengthEffect : AppliedEffect
{
	/// <summary>
	/// Amount reported in Description. Only the two-argument constructor and CombineEffect change
	/// it.
	/// </summary>
	private int strengthAdded;

	public ManaStrengthEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		// The one-argument constructor starts at zero, so its Description shows 0 until instances
		// are combined.
		strengthAdded = 0;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_ManaStrengthEffect"), strengthAdded);
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ManaStrengthEffect");
		spriteNum = 6167;
	}

	public ManaStrengthEffect(EffectManager _effectManager, int _strengthAdded)
		: base(_effectManager)
	{
		strengthAdded = _strengthAdded;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_ManaStrengthEffect"), strengthAdded);
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ManaStrengthEffect");
		spriteNum = 6167;
	}

	/// <summary>
	/// The amounts add up. Example: 3 plus 4 gives 7. Only Description is reformatted, because
	/// ShortDescription takes no format argument here.
	/// </summary>
	public override void CombineEffect(AppliedEffect _effect)
	{
		strengthAdded += ((ManaStrengthEffect)_effect).strengthAdded;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_ManaStrengthEffect"), strengthAdded);
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ManaStrengthEffect");
	}
}
public class MightEffect : AppliedEffect
{
	public MightEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_MightEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_MightEffect");
		spriteNum = 6167;
	}
}
public class MysticBalanceEffect : AppliedEffect
{
	public MysticBalanceEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_MysticBalanceEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_MysticBalanceEffect");
		spriteNum = 6162;
	}
}
public class NoExperienceEffect : AppliedEffect
{
	public NoExperienceEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_NoExperienceEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_NoExperienceEffect");
		spriteNum = 6168;
	}
}
public class OnceOffFirstStrikeEffect : AppliedEffect
{
	public OnceOffFirstStrikeEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_OnceOffFirstStrikeEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_OnceOffFirstStrikeEffect");
		spriteNum = 6158;
	}
}
public class PacifistEffect : AppliedEffect
{
	/// <summary>
	/// Events queued by FireEvents. The list is built in the constructor, so it is never null.
	/// </summary>
	protected List<GameEvent> clickEvents;

	public PacifistEffect(EffectManager _effectManager, GameEvent _clickEvent)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_PacifistEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PacifistEffect");
		spriteNum = 6145;
		visible = false;
		// Kept out of the codex, whose pages build an effect from an EffectManager alone.
		showCodex = false;
		clickEvents = new List<GameEvent>();
		// A null click event is skipped, so the list never holds null entries and FireEvents never
		// queues null.
		if (_clickEvent != null)
		{
			clickEvents.Add(_clickEvent);
		}
	}

	/// <summary>
	/// Queues the stored events in insertion order. The list is not cleared, so calling this twice
	/// queues the same events again.
	/// </summary>
	public void FireEvents()
	{
		foreach (GameEvent clickEvent in clickEvents)
		{
			EventManager.AddEvent(clickEvent);
		}
	}

	/// <summary>
	/// Runs base.CombineEffect first, then moves the other instance's events into this list. The
	/// pattern match skips the move when _effect is not a PacifistEffect, where the other classes
	/// would throw on their casts.
	/// </summary>
	public override void CombineEffect(AppliedEffect _effect)
	{
		base.CombineEffect(_effect);
		if (_effect is PacifistEffect pacifistEffect)
		{
			clickEvents.AddRange(pacifistEffect.clickEvents);
			// Clearing the source keeps each event in just one list, so firing the absorbed
			// instance afterwards queues nothing.
			pacifistEffect.clickEvents.Clear();
		}
	}
}
public class PepperSprayEffect : AppliedEffect
{
	public PepperSprayEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_PepperSprayEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PepperSprayEffect");
		spriteNum = 6176;
	}
}
public class PetrifyExperienceEffect : AppliedEffect
{
	/// <summary>
	/// Defaults to 1. The text strings do not include this value.
	/// </summary>
	public int experienceVar;

	public PetrifyExperienceEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		experienceVar = 1;
		Description = TextManager.getTextManager().GetText("EffectDescription_PetrifyExperienceEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PetrifyExperienceEffect");
		spriteNum = 6169;
	}

	public PetrifyExperienceEffect(EffectManager _effectManager, int _experienceVar)
		: base(_effectManager)
	{
		experienceVar = _experienceVar;
		Description = TextManager.getTextManager().GetText("EffectDescription_PetrifyExperienceEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PetrifyExperienceEffect");
		spriteNum = 6169;
	}
}
public class PhysicalPierceEffect : AppliedEffect
{
	public PhysicalPierceEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_PhysicalPierceEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PhysicalPierceEffect");
		spriteNum = 6178;
	}
}
/// <summary>
/// Uses the same arithmetic as MagicResistEffect: an uncapped float total, a truncated percentage
/// clamped to the cap, a cap that only falls through the Mathf.Min merge, and Remove when the total
/// drops to zero or below. Only the text keys and sprite differ.
/// </summary>
public class PhysicalResistEffect : AppliedEffect
{
	public float totalResistance;

	public int resistancePercentage;

	public int resistanceCap;

	public PhysicalResistEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		// The defaults are 25 with a cap of 75. StoneSkinEffect uses the three-argument
		// constructor with 20 instead.
		totalResistance = 25f;
		resistanceCap = 75;
		resistancePercentage = (int)totalResistance;
		if (resistancePercentage > resistanceCap)
		{
			resistancePercentage = resistanceCap;
		}
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_PhysicalResistEffect"), resistancePercentage, resistanceCap);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_PhysicalResistEffect"), resistancePercentage);
		spriteNum = 6170;
	}

	public PhysicalResistEffect(EffectManager _effectManager, float _resistance, int _resistanceCap)
		: base(_effectManager)
	{
		totalResistance = _resistance;
		resistanceCap = _resistanceCap;
		resistancePercentage = (int)totalResistance;
		if (resistancePercentage > resistanceCap)
		{
			resistancePercentage = resistanceCap;
		}
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_PhysicalResistEffect"), resistancePercentage, resistanceCap);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_PhysicalResistEffect"), resistancePercentage);
		spriteNum = 6170;
	}

	public override void CombineEffect(AppliedEffect _effect)
	{
		// Example: 20 plus 25 gives a total of 45, shown as 45 while the cap is 75 or more.
		totalResistance += ((PhysicalResistEffect)_effect).totalResistance;
		resistanceCap = Mathf.Min(resistanceCap, ((PhysicalResistEffect)_effect).resistanceCap);
		resistancePercentage = (int)totalResistance;
		if (resistancePercentage > resistanceCap)
		{
			resistancePercentage = resistanceCap;
		}
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_PhysicalResistEffect"), resistancePercentage, resistanceCap);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_PhysicalResistEffect"), resistancePercentage);
	}

	public override void SplitEffect(AppliedEffect _effect)
	{
		// Example: 45 minus 25 leaves 20 and the effect stays. Subtracting 20 more leaves 0 and
		// calls Remove after the text is refreshed.
		totalResistance -= ((PhysicalResistEffect)_effect).totalResistance;
		resistanceCap = Mathf.Min(resistanceCap, ((PhysicalResistEffect)_effect).resistanceCap);
		resistancePercentage = (int)totalResistance;
		if (resistancePercentage > resistanceCap)
		{
			resistancePercentage = resistanceCap;
		}
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_PhysicalResistEffect"), resistancePercentage, resistanceCap);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_PhysicalResistEffect"), resistancePercentage);
		if (totalResistance <= 0f)
		{
			Remove();
		}
	}
}
public class PlayerBerserkEffect : AppliedEffect
{
	/// <summary>
	/// Percentage added to the player's bonus damage while the effect is applied. It defaults to
	/// 30.
	/// </summary>
	public int bonusDamage;

	public PlayerBerserkEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		bonusDamage = 30;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_PlayerBerserkEffect"), bonusDamage);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_PlayerBerserkEffect"), bonusDamage);
		spriteNum = 6167;
	}

	public PlayerBerserkEffect(EffectManager _effectManager, int _bonusDamage)
		: base(_effectManager)
	{
		bonusDamage = _bonusDamage;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_PlayerBerserkEffect"), bonusDamage);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_PlayerBerserkEffect"), bonusDamage);
		spriteNum = 6167;
	}

	/// <summary>
	/// Requires GameManager.player to be set. The same bonusDamage must still be in place when
	/// Remove runs, or the player's BonusDamagePercentage will not return to its earlier value.
	/// </summary>
	public override void Apply()
	{
		base.Apply();
		GameManager.player.BonusDamagePercentage += bonusDamage;
	}

	/// <summary>
	/// base.Remove runs before the bonus is taken off. Example: a player at 10 goes to 40 on Apply
	/// and back to 10 here.
	/// </summary>
	public override void Remove()
	{
		base.Remove();
		GameManager.player.BonusDamagePercentage -= bonusDamage;
	}
}
public class PlayerLifeStealEffect : AppliedEffect
{
	/// <summary>
	/// Integer amount shown in both strings. The one-argument constructor defaults it to 1.
	/// </summary>
	public int lifeStealAmount;

	public PlayerLifeStealEffect(EffectManager _effectManager, int _lifeStealAmount)
		: base(_effectManager)
	{
		lifeStealAmount = _lifeStealAmount;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_PlayerLifeStealEffect"), lifeStealAmount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_PlayerLifeStealEffect"), lifeStealAmount);
		spriteNum = 6161;
	}

	public PlayerLifeStealEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		lifeStealAmount = 1;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_PlayerLifeStealEffect"), lifeStealAmount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_PlayerLifeStealEffect"), lifeStealAmount);
		spriteNum = 6161;
	}

	public override void CombineEffect(AppliedEffect _effect)
	{
		// Example: 3 combined with 2 gives 5, and both strings are reformatted with the new
		// amount.
		lifeStealAmount += ((PlayerLifeStealEffect)_effect).lifeStealAmount;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_PlayerLifeStealEffect"), lifeStealAmount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_PlayerLifeStealEffect"), lifeStealAmount);
	}

	public override void SplitEffect(AppliedEffect _effect)
	{
		lifeStealAmount -= ((PlayerLifeStealEffect)_effect).lifeStealAmount;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_PlayerLifeStealEffect"), lifeStealAmount);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_PlayerLifeStealEffect"), lifeStealAmount);
		// The int is widened to float for the comparison, so this fires at zero or any negative
		// amount. Example: 5 minus 5 gives 0 and calls Remove.
		if (lifeStealAmount <= 0f)
		{
			Remove();
		}
	}
}
public class PlayerUndeadEffect : AppliedEffect
{
	public PlayerUndeadEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_PlayerUndeadEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PlayerUndeadEffect");
		spriteNum = 6176;
	}
}
public class PoisonEnemyEffect : AppliedEffect
{
	public PoisonEnemyEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_PoisonEnemyEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PoisonEnemyEffect");
		spriteNum = 6171;
	}

	/// <summary>
	/// The poison sound is queued only for the Enemy flag. The codex entry, keyed by this effect's
	/// ToString(), is queued on every Apply regardless of the flag.
	/// </summary>
	public override void Apply()
	{
		base.Apply();
		if ((effectManager.AffectedEntity & Affects.Enemy) > Affects.None)
		{
			EventManager.AddEvent(new AudioPoisonEvent(0f, _isOnPlayer: false));
		}
		EventManager.AddEvent(new CodexAddEffectEnemyEntryEvent(ToString()));
	}
}
public class PoisonPlayerEffect : AppliedEffect
{
	public PoisonPlayerEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_PoisonEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PoisonEffect");
		spriteNum = 6171;
	}

	/// <summary>
	/// The sound is queued only when the affected entity has the Player flag. Otherwise Apply
	/// only runs the base behaviour.
	/// </summary>
	public override void Apply()
	{
		base.Apply();
		if ((effectManager.AffectedEntity & Affects.Player) > Affects.None)
		{
			EventManager.AddEvent(new AudioPoisonEvent(0f, _isOnPlayer: true));
		}
	}
}
public class PoisonStrikeEffect : AppliedEffect
{
	public PoisonStrikeEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_PoisonStrikeEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_PoisonStrikeEffect");
		spriteNum = 6172;
	}
}
public class ReflexEffect : AppliedEffect
{
	public ReflexEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_ReflexEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ReflexEffect");
		spriteNum = 6164;
	}
}
public class RefreshmentEffect : AppliedEffect
{
	public RefreshmentEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_BoonRefreshment");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BoonRefreshment");
		spriteNum = 6163;
	}
}
public class ReviveEffect : AppliedEffect
{
	/// <summary>
	/// Spawn event tied to the revive. The one-argument constructor leaves it null, so readers of
	/// this field must handle null.
	/// </summary>
	public EnemySpawnEvent reviveTrigger;

	public ReviveEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_ReviveEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ReviveEffect");
		reviveTrigger = null;
		spriteNum = 6153;
	}

	public ReviveEffect(EffectManager _effectManager, EnemySpawnEvent _reviveTrigger)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_ReviveEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ReviveEffect");
		reviveTrigger = _reviveTrigger;
		spriteNum = 6153;
	}
}
public class SanguineEffect : AppliedEffect
{
	/// <summary>
	/// Stored as a fraction and shown as a whole percent through Mathf.FloorToInt(bloodPercent *
	/// 100). The default 0.05 shows as 5.
	/// </summary>
	public float bloodPercent;

	public SanguineEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		bloodPercent = 0.05f;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_SanguineEffect"), Mathf.FloorToInt(bloodPercent * 100f));
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SanguineEffect");
		spriteNum = 6174;
	}

	public SanguineEffect(EffectManager _effectManager, float _bloodPercent)
		: base(_effectManager)
	{
		bloodPercent = _bloodPercent;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_SanguineEffect"), Mathf.FloorToInt(bloodPercent * 100f));
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SanguineEffect");
		spriteNum = 6174;
	}

	/// <summary>
	/// Rebuilds Description on Apply because bloodPercent is public and may change after
	/// construction. ShortDescription has no amount, so it is left alone.
	/// </summary>
	public override void Apply()
	{
		base.Apply();
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_SanguineEffect"), Mathf.FloorToInt(bloodPercent * 100f));
	}

	public override void CombineEffect(AppliedEffect _effect)
	{
		// Fractions add up. Example: 0.05 plus 0.05 gives 0.1, shown as 10. Only Description is
		// reformatted.
		bloodPercent += ((SanguineEffect)_effect).bloodPercent;
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_SanguineEffect"), Mathf.FloorToInt(bloodPercent * 100f));
	}
}
public class ScoutingEffect : AppliedEffect
{
	public ScoutingEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_ScoutingEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ScoutingEffect");
		spriteNum = 13323;
	}
}
public class SlowStrikeEffect : AppliedEffect
{

	public SlowStrikeEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_SlowStrikeEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SlowStrikeEffect");
		spriteNum = 6178;
	}
}
public class SlowedEffect : AppliedEffect
{
	/// <summary>
	/// Each flag records whether Apply found and removed the matching effect, so Remove knows which
	/// ones to add back.
	/// </summary>
	private bool blink;

	private bool retaliate;

	private bool coward;

	private bool firstStrike;

	public SlowedEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_SlowedEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SlowedEffect");
		spriteNum = 6178;
	}

	public override void Apply()
	{
		base.Apply();
		// The flags are reset first so a repeat Apply does not carry over state from an earlier
		// one.
		blink = false;
		firstStrike = false;
		coward = false;
		retaliate = false;
		if (effectManager.CheckEffect(typeof(BlinkEffect)))
		{
			blink = true;
			effectManager.RemoveEffect(typeof(BlinkEffect));
		}
		if (effectManager.CheckEffect(typeof(FirstStrikeEffect)))
		{
			firstStrike = true;
			effectManager.RemoveEffect(typeof(FirstStrikeEffect));
		}
		// OnceOffFirstStrikeEffect is removed without being recorded, so Remove never restores it.
		if (effectManager.CheckEffect(typeof(OnceOffFirstStrikeEffect)))
		{
			effectManager.RemoveEffect(typeof(OnceOffFirstStrikeEffect));
		}
		if (effectManager.CheckEffect(typeof(MagicRetaliationEffect)))
		{
			retaliate = true;
			effectManager.RemoveEffect(typeof(MagicRetaliationEffect));
		}
		if (effectManager.CheckEffect(typeof(CowardlyEffect)))
		{
			coward = true;
			effectManager.RemoveEffect(typeof(CowardlyEffect));
		}
		EventManager.AddEvent(new CodexAddEffectEnemyEntryEvent(ToString()));
	}

	/// <summary>
	/// base.Remove runs first. Each recorded effect is then added by type only if it is absent, so
	/// an effect added again while slowed is not duplicated. Example: if Apply stripped BlinkEffect
	/// and it has not come back, Remove adds one new BlinkEffect.
	/// </summary>
	public override void Remove()
	{
		base.Remove();
		if (blink && !effectManager.CheckEffect(typeof(BlinkEffect)))
		{
			effectManager.AddEffect(typeof(BlinkEffect));
		}
		if (firstStrike && !effectManager.CheckEffect(typeof(FirstStrikeEffect)))
		{
			effectManager.AddEffect(typeof(FirstStrikeEffect));
		}
		if (retaliate && !effectManager.CheckEffect(typeof(MagicRetaliationEffect)))
		{
			effectManager.AddEffect(typeof(MagicRetaliationEffect));
		}
		if (coward && !effectManager.CheckEffect(typeof(CowardlyEffect)))
		{
			effectManager.AddEffect(typeof(CowardlyEffect));
		}
	}
}
public class SpawnEffect : AppliedEffect
{
	/// <summary>
	/// Type handed on to whatever performs the spawn. The one-argument constructor sets
	/// CaveSerpentSmall.
	/// </summary>
	public Type spawnType;

	public SpawnEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_SpawnEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SpawnEffect");
		spawnType = typeof(CaveSerpentSmall);
		spriteNum = 6153;
	}

	public SpawnEffect(EffectManager _effectManager, Type _spawnType)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_SpawnEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SpawnEffect");
		spawnType = _spawnType;
		spriteNum = 6153;
	}
}
public class SpellPierceEffect : AppliedEffect
{
	public SpellPierceEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_SpellPierceEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SpellPierceEffect");
		spriteNum = 6164;
	}
}
public class StoneFormEffect : AppliedEffect
{
	public StoneFormEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_StoneFormEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_StoneFormEffect");
		spriteNum = 6175;
	}

	/// <summary>
	/// Both overrides only call the base methods and add no behaviour.
	/// </summary>
	public override void Apply()
	{
		base.Apply();
	}

	public override void Remove()
	{
		base.Remove();
	}
}
public class StoneSkinEffect : AppliedEffect
{
	/// <summary>
	/// The PhysicalResistEffect built by the latest Apply or Remove call.
	/// </summary>
	protected PhysicalResistEffect resistance;

	public StoneSkinEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_StoneSkinEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_StoneSkinEffect");
		spriteNum = 6175;
	}

	public override void Apply()
	{
		base.Apply();
		// Falls back to a cap of 75 when there is no player, and otherwise uses the player's
		// MaxResistance.
		int resistanceCap = 75;
		if (GameManager.player != null)
		{
			resistanceCap = GameManager.player.MaxResistance;
		}
		// A fresh 20-point resistance is handed to the manager through AddEffectInstance.
		resistance = new PhysicalResistEffect(effectManager, 20f, resistanceCap);
		effectManager.AddEffectInstance(typeof(PhysicalResistEffect), resistance);
		// The percentage shown comes from this new instance alone, so it is 20 unless the cap is
		// below 20. It is not the merged resistance total. ShortDescription is formatted with the
		// base class's effectCount.
		Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_StoneSkinEffect"), resistance.resistancePercentage);
		ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_StoneSkinEffect"), effectCount);
	}

	public override void Remove()
	{
		base.Remove();
		int resistanceCap = 75;
		if (GameManager.player != null)
		{
			resistanceCap = GameManager.player.MaxResistance;
		}
		// Builds a new 20-point instance with the current cap instead of reusing the one from
		// Apply, overwrites the field with it, and passes it to RemoveEffectInstance.
		resistance = new PhysicalResistEffect(effectManager, 20f, resistanceCap);
		effectManager.RemoveEffectInstance(typeof(PhysicalResistEffect), resistance);
	}
}
public class UndeadEffect : AppliedEffect
{
	public UndeadEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_UndeadEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_UndeadEffect");
		spriteNum = 6176;
	}
}
public class WeakenStrikeEffect : AppliedEffect
{

	/// <summary>
	/// Fixed-text effect. It shares its sprite number with SlowStrikeEffect and SlowedEffect.
	/// </summary>
	public WeakenStrikeEffect(EffectManager _effectManager)
		: base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_WeakenStrikeEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_WeakenStrikeEffect");
		spriteNum = 6178;
	}
}
