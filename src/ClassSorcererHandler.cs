/*
 * Sorcerer passives. Spending mana queues healing of twice the mana cost. Each enemy melee hit is
 * answered with spell damage equal to the player's level, reduced by the enemy's magic resistance
 * unless the player has spell pierce. The answer is left out of attack previews.
 */
using UnityEngine;
using Archetypes;

public class ClassSorcererHandler : GameEventHandler
{
	public ClassSorcererHandler() : base(15)
	{
        typeList.Add(typeof(SpendManaSuccessEvent));
		typeList.Add(typeof(EnemyDealMeleeDamageEvent));
        simulatedTypeList.Add(typeof(EnemyDealMeleeDamageEvent));
	}


	#region Game Events

    public virtual void ProcessGameEvent(SpendManaSuccessEvent _event)
    {
        int healthToAdd = _event.manaCost * 2;

        // Healing is queued only while the player is below full health, and the amount is not
        // capped here.
        if (_event.player.Health < _event.player.HealthMax)
        {
            EventManager.AddEvent(new PlayerHealthEvent(_event.player, healthToAdd));
        }
    }

    public virtual void ProcessGameEvent(EnemyDealMeleeDamageEvent _event)
    {
        int irresistableDamage = _event.player.Level;
        int resistance = 0;

        MagicResistEffect magicEffect = (MagicResistEffect)_event.enemy.Effects.GetEffectInstance(typeof(MagicResistEffect));

        if (magicEffect != null)
        {
            resistance = magicEffect.resistancePercentage;
        }

        if (_event.player.Effects.CheckEffect(typeof(SpellPierceEffect)))
        {
            resistance = 0;
        }

        // Float division keeps the fraction: level 10 against 25% resistance gives floor(10 ×
        // 0.75) = 7.
        irresistableDamage = (int)Mathf.Floor(_event.player.Level * (1f - resistance / 100f));

        // Only hits that actually deal damage trigger the answering spell damage.
        if (_event.dealsDamage)
        {
            EventManager.AddEvent(new PlayerDealSpellDamageEvent(_event.player, _event.enemy, irresistableDamage, false));
        }
    }

    public virtual void ProcessSimulatedGameEvent(EnemyDealMeleeDamageEvent _event)
    {
            // null body since attack simulation is chained and sim events are called multiple times otherwise
    }

	#endregion

}
