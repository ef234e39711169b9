using UnityEngine;

/// <summary>
/// Handles the Might bonus on the player's next melee attack.
/// </summary>
public class MightHandler : GameEventHandler
{
    /// <summary>
    /// Constructor.
    /// </summary>
    public MightHandler()
    {
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
    }

    /// <summary>
    /// This function will be called just before it is added to the list of event handlers.
    /// </summary>
    public override void PreAdditionHook()
    {
        // The effect and the +30% damage are added together here and removed together in
        // RemoveHandler, so they must stay paired.
        PlayerObject.GetPlayer().Effects.AddEffect(typeof(MightEffect));
        PlayerObject.GetPlayer().BonusDamagePercentage += 30;

        base.PreAdditionHook();
    }

    /// <summary>
    /// This function lowers damage resistances when the player attacks them
    /// </summary>
    /// <param name="_event">A PlayerDealMeleeDamageEvent.</param>
    public void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        bool resistance = false;

        if (_event.enemy.Effects.CheckEffect(typeof(PhysicalResistEffect)))
        {
            var physResist = (PhysicalResistEffect)_event.enemy.Effects.GetEffectInstance(typeof(PhysicalResistEffect));

            // Resistances already at 100% or more are left alone.
            if (physResist.resistancePercentage < 100)
            {
                _event.enemy.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_event.enemy.Effects, 3f, 100));
                resistance = true;
            }            
        }

        if (_event.enemy.Effects.CheckEffect(typeof(MagicResistEffect)))
        {
            var magicResist = (MagicResistEffect)_event.enemy.Effects.GetEffectInstance(typeof(MagicResistEffect));

            if (magicResist.resistancePercentage < 100)
            {
                _event.enemy.Effects.RemoveEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(_event.enemy.Effects, 3f, 100));
                resistance = true;
            }
        }

        if (resistance)
            EventManager.AddEvent(new AnimLowerResistEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 0.3f));
        
        
        // The bonus lasts for one melee hit only.
        RemoveHandler();
    }

    protected void RemoveHandler()
    {
        EventManager.RemoveHandler(this);
        PlayerObject.GetPlayer().Effects.RemoveEffect(typeof(MightEffect));
        PlayerObject.GetPlayer().BonusDamagePercentage -= 30;
    }

}
