using UnityEngine;

// constructed with "new ManaStrengthHandler(_baseBonus, _drainMana)"
// include new instance in effect holder
public class ManaStrengthHandler : GameEventHandler {

    public int bonus;           // bonus damage amount for Mana Strength effect
    public int baseBonus = 5;   // base damage bonus, before any drained mana is added

    private bool drainMana = true;  // flag for whether to deplete mana

    public ManaStrengthHandler() {
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(EnemyKnockBackEvent));
    }

    public ManaStrengthHandler(int _baseBonus, bool _drainMana) {
        baseBonus = _baseBonus;
        drainMana = _drainMana;
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(EnemyKnockBackEvent));
    }

    // executed just before instance is added to effect holder
    public override void PreAdditionHook() {
        bonus = baseBonus;
        // get bonus damage amount (if mana strength effect uses up mana)
        if (drainMana) {
            // Drained mana is added one point per point, so base 5 with 12 mana gives a bonus of
            // 17.
            bonus += PlayerObject.GetPlayer().Mana;
        }

        // if an instance of mana strength exists, have this instance inform that one
        GameEventHandler _handler = EventManager.GetHandlerByType(typeof(ManaStrengthHandler));
        // A second instance does not stay registered; it folds its bonus into the existing
        // handler, so one removal later undoes the whole stacked bonus.
        if (_handler != null) {
            EventManager.RemoveHandler(this);
            ((ManaStrengthHandler)_handler).bonus += bonus;
        }

        // add mana strength effect instance
        PlayerObject.GetPlayer().Effects.AddEffectInstance(typeof(ManaStrengthEffect), new ManaStrengthEffect(PlayerObject.GetPlayer().Effects, bonus));

        // drain mana if that's indicated
        if (drainMana) {
            // Mana is zeroed only after its value has been read into the bonus above.
            PlayerObject.GetPlayer().Mana = 0;
        }

        // increase player attack strength by bonus amount
        PlayerObject.GetPlayer().BaseDamage += bonus;

        // The base hook runs even when this instance has already been removed as a duplicate.
        base.PreAdditionHook();
    }

    // called when player strikes from melee
    // removes the handler and its damage bonus
    public void ProcessGameEvent(PlayerDealMeleeDamageEvent _event) {
        // Any melee strike ends the effect, so the bonus lasts for exactly one blow.
        RemoveHandler();
    }

    /// <summary>
    /// A knock-back also consumes the bonus, since knock-back distance is derived from the boosted
    /// damage.
    /// </summary>
    public void ProcessGameEvent(EnemyKnockBackEvent _event) {
        RemoveHandler();
    }

    // remove effect instance and undo effects
    protected void RemoveHandler() {
        // This subtracts the stacked total, which matches what was added across all merged
        // instances.
        EventManager.RemoveHandler(this);
        PlayerObject.GetPlayer().Effects.RemoveEffect(typeof(ManaStrengthEffect));
        PlayerObject.GetPlayer().BaseDamage -= bonus;
    }
}

// constructed with "PlayerAntidoteHandler()"
// include new instance in effect holder
public class PlayerAntidoteHandler : GameEventHandler {
    public PlayerAntidoteHandler() {
        typeList.Add(typeof(EnemyPoisonStrikeEvent));
    }

    /// <summary>
    /// Only the first registered instance grants the one-time immunity; later ones remove
    /// themselves, so immunities do not stack.
    /// </summary>
    public override void PreAdditionHook() {
        // if an instance of antidote exists, remove this one
        GameEventHandler _handler = EventManager.GetHandlerByType(typeof(PlayerAntidoteHandler));
        if (_handler != null) {
            EventManager.RemoveHandler(this);
        }
        // otherwise, this is the one; make player immune and allow for removing immunity
        else {
            PlayerObject.GetPlayer().Effects.AddEffect(typeof(ImmunePoisonEffect_once));
        }
        base.PreAdditionHook();
    }

    /// <summary>
    /// The first poison strike spends the immunity whether or not the poison would have landed.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyPoisonStrikeEvent _event) {
        // consume one immunity
        EventManager.RemoveHandler(this);
        _event.player.Effects.RemoveEffect(typeof(ImmunePoisonEffect_once));
    }
}

// include new instance in effect holder
public class PlayerCorrosionHandler : GameEventHandler {
    public PlayerCorrosionHandler() {
        priority = 5;
        typeList.Clear();
        typeList.Add(typeof(PlayerCorrosionEvent));
        typeList.Add(typeof(PlayerTryCorrosionEvent));

        // Only the attempt is simulated; the corrosion event itself only plays an animation and
        // adds an effect, which a preview does not need.
        simulatedTypeList.Add(typeof(PlayerTryCorrosionEvent));
    }

    /// <summary>
    /// Immunity is checked here, so the corrosion event itself applies unconditionally.
    /// </summary>
    public virtual void ProcessGameEvent(PlayerTryCorrosionEvent _event) {
        if (!_event.player.Effects.CheckEffect(typeof(ImmuneCorrosionEffect))) {
            EventManager.AddEvent(new PlayerCorrosionEvent(_event.player, _event.enemy));
        }
    }

    public virtual void ProcessSimulatedGameEvent(PlayerTryCorrosionEvent _event) {
        if (!_event.player.Effects.CheckEffect(typeof(ImmuneCorrosionEffect))) {
            EventManager.AddSimulatedEvent(new PlayerCorrosionEvent(_event.player, _event.enemy));
        }
    }

    public virtual void ProcessGameEvent(PlayerCorrosionEvent _event) {
        // play corrosion animation and apply corroded effect
        EventManager.AddEvent(new AnimCorrosionEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), 0.01f));
        _event.player.Effects.AddEffect(typeof(CorrodedEffect));
    }

}

// constructed with "new PlayerCrushingBlowHandler()"
// include new instance in effect holder
public class PlayerCrushingBlowHandler : GameEventHandler {

    private CrushingBlowEffect effect;

    /// <summary>
    /// Crushing blow has only one handler and one effect instance, so stacking is prevented in the
    /// addition hook.
    /// </summary>
    public PlayerCrushingBlowHandler() {
        priority = 4;
        typeList.Clear();
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));

        simulatedTypeList.Add(typeof(PlayerDealMeleeDamageEvent));
    }

    // executed just before instance is added to effect holder
    public override void PreAdditionHook() {
        // if an instance of crushing blow exists, remove this one
        GameEventHandler _handler = EventManager.GetHandlerByType(typeof(PlayerCrushingBlowHandler));
        if (_handler != null) {
            EventManager.RemoveHandler(this);
        }
        // otherwise, this is the one; add effect and keep its instance
        else {
            PlayerObject.GetPlayer().Effects.AddEffect(typeof(CrushingBlowEffect));
            // The effect instance is kept so its crush value can be read on the strike; duplicate
            // instances leave this null but are removed before they receive events.
            effect = (CrushingBlowEffect)PlayerObject.GetPlayer().Effects.GetEffectInstance(typeof(CrushingBlowEffect));
        }
        base.PreAdditionHook();
    }


    /// <summary>
    /// Enemy health is lowered to crushVal percent of its maximum, never raised; with max 200 and
    /// crushVal 25, an enemy at 120 drops to 50.
    /// </summary>
    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event) {
        // check if enemy needs to be crushed
        if (_event.enemy.Health > _event.enemy.HealthMax * effect.crushVal/100f) {
            int damage = (int)(_event.enemy.HealthMax * effect.crushVal / 100f); 
            // The damage dealt is current health minus the target, so the enemy ends exactly at
            // the threshold.
            _event.enemy.TakeDamage(_event.enemy.Health - damage, false);
        }

        // The effect is single-use and is spent even when the enemy is already below the
        // threshold.
        EventManager.RemoveHandler(this);
        _event.player.Effects.RemoveEffect(typeof(CrushingBlowEffect));
    }

    /// <summary>
    /// The preview only caps the predicted health and leaves the handler registered, so previews do
    /// not consume the effect.
    /// </summary>
    public virtual void ProcessSimulatedGameEvent(PlayerDealMeleeDamageEvent _event) {
        // check if enemy needs to be crushed
        if (_event.finalEnemyHealth > _event.enemy.HealthMax * effect.crushVal / 100f) {
            _event.finalEnemyHealth = (int)(_event.enemy.HealthMax * effect.crushVal / 100f);
        }
    }
}

public class PlayerCurseHandler : GameEventHandler {
    public PlayerCurseHandler() {
        priority = 6;
        typeList.Clear();
        typeList.Add(typeof(PlayerTryCurseEvent));
        typeList.Add(typeof(PlayerCursedEvent));
        typeList.Add(typeof(PlayerCurseCureEvent));
        typeList.Add(typeof(EnemyDeathEvent));

        simulatedTypeList.Add(typeof(PlayerTryCurseEvent));
    }

    public virtual void ProcessGameEvent(PlayerTryCurseEvent _event) {
        if (!_event.player.Effects.CheckEffect(typeof(ImmuneCurseEffect_player))) {
            EventManager.AddEvent(new PlayerCursedEvent(_event.player, _event.enemy));
        }
    }

    public virtual void ProcessSimulatedGameEvent(PlayerTryCurseEvent _event) {
        if (!_event.player.Effects.CheckEffect(typeof(ImmuneCurseEffect_player))) {
            EventManager.AddSimulatedEvent(new PlayerCursedEvent(_event.player, _event.enemy));
        }
    }


    public virtual void ProcessGameEvent(PlayerCursedEvent _event) {
        _event.player.Effects.AddEffect(typeof(CursedEffect));
        EventManager.AddEvent(new AnimLowerResistEvent(new GridPos(_event.player.GridPosX, _event.player.GridPosY), 0.01f));
    }

    public virtual void ProcessGameEvent(PlayerCurseCureEvent _event) {
        _event.player.Effects.RemoveEffect(typeof(CursedEffect));
    }

    /// <summary>
    /// A curse-striking enemy curses the player on death instead of curing, so killing it never
    /// lifts a curse that same turn.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyDeathEvent _event) {
        // check if killed enemy had curse strike that is not blocked
        if (_event.enemy.Effects.CheckEffect(typeof(CurseStrikeEffect))) {
            EventManager.AddEvent(new PlayerTryCurseEvent(_event.player, _event.enemy));
        }
        // otherwise check if killed enemy was not a plant
        else if (_event.player.Effects.CheckEffect(typeof(CursedEffect)) && !_event.enemy.GetType().IsSubclassOf(typeof(PlantBase))) {
            // if so, remove player curse
            EventManager.AddEvent(new PlayerCurseCureEvent(_event.player));
        }
    }
}

public class PlayerDeathGazeHandler : GameEventHandler {
    public PlayerDeathGazeHandler() {
        typeList.Add(typeof(PlayerDeathGazeEvent));
        typeList.Add(typeof(PlayerPetrificationEvent));

        simulatedTypeList.Add(typeof(PlayerDeathGazeEvent));
    }

    public virtual void ProcessGameEvent(PlayerDeathGazeEvent _event) {
        if (!_event.player.Effects.CheckEffect(typeof(ImmuneDeathGazeEffect_player))) {
            EventManager.AddEvent(new PlayerPetrificationEvent(_event.player));
        }
    }

    /// <summary>
    /// The preview petrifies only when health falls below the gaze percentage, while the real event
    /// petrifies whenever the player is not immune.
    /// </summary>
    public virtual void ProcessSimulatedGameEvent(PlayerDeathGazeEvent _event) {
        if (!_event.player.Effects.CheckEffect(typeof(ImmuneDeathGazeEffect_player)) &&
            (float)_event.currentHealth / (float)_event.player.HealthMax <
            ((DeathGazeStrikeEffect)_event.enemy.Effects.GetEffectInstance(typeof(DeathGazeStrikeEffect))).deathGazePercentage) {
            EventManager.AddSimulatedEvent(new PlayerPetrificationEvent(_event.player));
        }
    }

    /// <summary>
    /// Petrification is handled as player death.
    /// </summary>
    public virtual void ProcessGameEvent(PlayerPetrificationEvent _event) {
        EventManager.AddEvent(new PlayerDeathEvent(_event.player));
    }
}

// issues knock back events for attackers that have the knock back effect
// include in effect holder
public class PlayerKnockBackHandler : GameEventHandler {
    public PlayerKnockBackHandler() {
        priority = 5;
        typeList.Clear();
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(EnemyDealMeleeDamageEvent));
    }

    /// <summary>
    /// Knock-back is skipped for enemies killed by the blow; distance is a percentage of adjusted
    /// damage, so damage 20 at 50 percent gives 10.
    /// </summary>
    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event) {
        if (_event.enemy.Health > 0 && _event.player.Effects.CheckEffect(typeof(KnockBackEffect))) {
            KnockBackEffect _effect = (KnockBackEffect)_event.player.Effects.GetEffectInstance(typeof(KnockBackEffect));
            EventManager.AddEvent(new EnemyKnockBackEvent(_event.enemy, new GridPos(_event.player.GridPosX, _event.player.GridPosY), (int)((float)_event.player.AdjustedBaseDamage / 100f * _effect.knockBackPercent)));
        }
    }

   public virtual void ProcessGameEvent(EnemyDealMeleeDamageEvent _event) {
        // Enemy knock-back requires that the strike actually dealt damage and uses the enemy's raw
        // damage.
        if (_event.dealsDamage && _event.enemy.Effects.CheckEffect(typeof(KnockBackEffect))) {
            KnockBackEffect _effect = (KnockBackEffect)_event.enemy.Effects.GetEffectInstance(typeof(KnockBackEffect));
            EventManager.AddEvent(new EnemyDealKnockBackEvent(_event.enemy, _event.player, (int)((float)_event.enemy.Damage / 100f * _effect.knockBackPercent)));
        } 
    }


}

// constructs with "new PlayerLifeStealHandler()"
// include new instance in effect holder
public class PlayerLifeStealHandler : GameEventHandler {
    public PlayerLifeStealHandler() {
        priority = 5;
        typeList.Clear();
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));

        simulatedTypeList.Clear();
        simulatedTypeList.Add(typeof(PlayerDealMeleeDamageEvent));
    }

    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event) {
        // don't computer life steal if player is dead
        // don't compute life steal for bloodless foes
        if (_event.player.Effects.CheckEffect(typeof(PlayerLifeStealEffect)) && 
            _event.player.Health > 0 && !_event.enemy.Effects.CheckEffect(typeof(BloodlessEffect)) ) {
            // retrieve steal amount
            PlayerLifeStealEffect _effect = (PlayerLifeStealEffect)_event.player.Effects.GetEffectInstance(typeof(PlayerLifeStealEffect));
            // recover mana if blood power
            if (_event.player.Effects.CheckEffect(typeof(BloodPowerEffect))) {
                // With blood power the steal amount is restored as mana instead of health and is
                // not multiplied by level.
                int mana = _effect.lifeStealAmount;
                // additional recovery against lower-level enemies
                if (_event.enemy.Level < _event.player.Level) { mana *= 2; }
                // prevent meager attacks from leeching max mana
                if (_event.damage < mana*_event.player.Level) { mana = (int)Mathf.Round(_event.damage / _event.player.Level); }
                // ensure at least one point drained for any actual attack damage
                if (mana <= 0 && _event.damage > 0) { mana = 1; }
                _event.player.AddMana(mana);
            }
            // do the life stealing if no blood power
            else {
                // Health steal scales with player level and is doubled against lower-level foes,
                // but it never exceeds the damage dealt.
                int lifeSteal = _effect.lifeStealAmount * _event.player.Level;
                // additional recovery against lower-level enemies
                if (_event.enemy.Level < _event.player.Level) { lifeSteal *= 2; }
                // prevent meager attacks from stealing way max life
                if (lifeSteal > _event.damage) { lifeSteal = _event.damage; }
                _event.player.AddHealth(lifeSteal, true);
            }
            EventManager.AddEvent(new AudioLifestealEvent(0.0f, false));
            EventManager.AddEvent(new PlayerLifeStealEvent(_event.player, _event.enemy));
        }
    }

    /// <summary>
    /// Life steal is left out of previews.
    /// </summary>
    public virtual void ProcessSimulatedGameEvent(PlayerDealMeleeDamageEvent _event) {

    }


}
