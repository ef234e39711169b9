/*
 * Adds a percentage bonus from the player's ConversionBonusEffect to item conversions. A real
 * conversion applies the bonus once, then unregisters the handler and strips the effect. A
 * simulated conversion works out the same bonus without using anything up, so a preview shows the
 * same amount as the real result.
 */
using System;
using UnityEngine;

[Serializable]
public class ConversionBonusHandler : GameEventHandler
{
    public int bonusPercent;
    public ConversionBonusHandler()
    {
        bonusPercent = 0;
        priority = 5;
        typeList.Add(typeof(PlayerConvertItemEvent));
        simulatedTypeList.Add(typeof(PlayerConvertItemEvent));
    }
    public void ProcessGameEvent(PlayerConvertItemEvent _event)
    {
        // Reset on each call so a player without the effect gets no bonus instead of a stale
        // percentage.
        bonusPercent = 0;
        int _bonusAmount;
        ConversionBonusEffect _bonus = (ConversionBonusEffect)_event.player.Effects.GetEffectInstance(typeof(ConversionBonusEffect));
        if (_bonus != null)
        {
            bonusPercent = _bonus.bonusPercent;
        }

        // Dividing by 100f keeps the fraction: a value of 37 at 25% gives 9.25, which floors to 9.
        _bonusAmount = (int)Math.Floor(_event.item.ConversionValue * (bonusPercent / 100f));

        _event.conversionAmount += _bonusAmount;
        
        // The bonus is used up by the first real conversion.
        RemoveHandler();
    }

    public void ProcessSimulatedGameEvent(PlayerConvertItemEvent _event)
    {
        bonusPercent = 0;
        int _bonusAmount;
        ConversionBonusEffect _bonus = (ConversionBonusEffect)_event.player.Effects.GetEffectInstance(typeof(ConversionBonusEffect));
        if (_bonus != null)
        {
            bonusPercent = _bonus.bonusPercent;
        }

        _bonusAmount = (int)Math.Floor(_event.item.ConversionValue * (bonusPercent / 100f));
        _event.conversionAmount += _bonusAmount;
    }

    protected void RemoveHandler()
    {
        EventManager.RemoveHandler(this);
        PlayerObject.GetPlayer().Effects.RemoveEffect(typeof(ConversionBonusEffect));
    }
}
