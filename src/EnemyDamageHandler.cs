/*
 * Resolves player attacks on enemies and the enemy status changes that follow them. Melee and
 * spell damage are handled twice: the simulated handlers predict results in the event's
 * finalPlayerHealth and finalEnemyHealth fields and chain simulated retaliation events seeded with
 * those numbers, while the live handlers change real health and queue audio, animation and
 * follow-up events through EventManager. The other handlers move, buff, poison or remove single
 * enemies, and CodeOmegaEvent damages every enemy on the current grid. Movement handlers queue
 * their animation from the old cell before calling MoveTo, so that animation starts where the
 * enemy was.
 */
using UnityEngine;
using System;

/// Handles various events related to player vs enemy damage
public class EnemyDamageHandler : GameEventHandler
{
    public EnemyDamageHandler () : base (1)
    {
        // Only the two damage events take part in simulation. Every other type listed below is
        // handled only when it really happens.
        simulatedTypeList.Add (typeof (PlayerDealMeleeDamageEvent));
        simulatedTypeList.Add (typeof (PlayerDealSpellDamageEvent));
        typeList.Add (typeof (PlayerDealMeleeDamageEvent));
        typeList.Add (typeof (PlayerDealSpellDamageEvent));
        typeList.Add (typeof (EnemyRemoveSlowEvent));
        typeList.Add (typeof (EnemyBerserkTriggerEvent));
        typeList.Add (typeof (EnemyBlinkEvent));
        typeList.Add (typeof (EnemyRetreatEvent));
        typeList.Add (typeof (EnemyKnockBackEvent));
        typeList.Add (typeof (PlayerKnockBackFailEvent));
        typeList.Add (typeof (EnemyDeathEvent));
        typeList.Add (typeof (EnemyPetrifyEvent));
        typeList.Add (typeof (EnemyPoisonEvent));
        typeList.Add (typeof (CodeOmegaEvent));
    }
	/// <summary>
	/// Never touches live health. The player's hit counts only if the predicted player health is
	/// still positive or the player has DeathProtectionEffect. Enemy health is clamped at 0, not
	/// below.
	/// </summary>
	public virtual void ProcessSimulatedGameEvent (PlayerDealMeleeDamageEvent _event)
	{
		if (_event.finalPlayerHealth > 0 || _event.player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
        {
			_event.finalEnemyHealth -= _event.damage;
            if (_event.finalEnemyHealth < 0)
            {
				_event.finalEnemyHealth = 0;
            }
            // Life Steal
            if (_event.player.Effects.CheckEffect (typeof(PlayerLifeStealEffect)) && !_event.enemy.Effects.CheckEffect (typeof(BloodlessEffect)))
            {
                // Life steal heals lifeStealAmount times the player's level, doubled against a
                // lower-level enemy and capped at the damage dealt. For example, amount 2 at level
                // 5 gives 10, which doubles to 20 against a level-3 enemy and is then cut to 15 if
                // the damage is 15. It is skipped with BloodPowerEffect or against a Bloodless
                // enemy.
                PlayerLifeStealEffect lifeStealEffect = (PlayerLifeStealEffect)_event.player.Effects.GetEffectInstance (typeof(PlayerLifeStealEffect));
                if (!_event.player.Effects.CheckEffect (typeof(BloodPowerEffect)))
                {
                    int healAmount = lifeStealEffect.lifeStealAmount * _event.player.Level;
                    if (_event.enemy.Level < _event.player.Level)
                    {
                        healAmount *= 2;
                    }
                    if (healAmount > _event.damage)
                    {
                        healAmount = _event.damage;
                    }
					_event.finalPlayerHealth += healAmount;
					// Overheal is allowed up to one and a half times max health, floored. For
					// example, HealthMax 31 caps at 46.
					if (_event.finalPlayerHealth > Math.Floor (_event.player.HealthMax * 1.5f)) {
						_event.finalPlayerHealth = (int)Math.Floor (_event.player.HealthMax * 1.5f);
					}
                }
            }
		}
		
        if (_event.allowRetaliation)
        {
			// Here the enemy's DeathProtectionEffect keeps retaliation alive even at predicted 0
			// health. The simulated spell path instead floors predicted health at 1.
			if (_event.finalEnemyHealth > 0 || _event.enemy.Effects.CheckEffect(typeof(DeathProtectionEffect))) {
				int damage = _event.enemy.CalcDamage(_event.player);
				EnemyAttemptMeleeDamageEvent event1 = new EnemyAttemptMeleeDamageEvent(_event.player, _event.enemy, damage, false, 0.2f);
				// Copies the predicted health values so the chained simulated attack continues
				// from this outcome rather than from live health.
				event1.finalEnemyHealth = _event.finalEnemyHealth;
				event1.finalPlayerHealth = _event.finalPlayerHealth;
				EventManager.AddSimulatedEvent (event1);
			}
		}
	}
	/// <summary>
	/// Runs only while the live player is alive. Damage is applied before the noise check, so the
	/// enemy's Health below already reflects this hit.
	/// </summary>
	public virtual void ProcessGameEvent (PlayerDealMeleeDamageEvent _event)
    {
        if (_event.player.Health > 0)
        {
            _event.enemy.TakeDamage(_event.damage);

            int noise = 1;
            // Noise 0 is a light hit, under 10% of max health. It also pushes a non-zero delay
            // back by 0.2 to 0.4 seconds. Noise 2 needs over 75% of max health, a killing blow and
            // more than 25 damage. For example, 32 damage to a 40-health enemy that dies gives
            // noise 2, and 3 damage gives noise 0.
            float damagePercentage = (float)_event.damage / (float)_event.enemy.HealthMax;
            if (damagePercentage < 0.1f)
            {
                noise = 0;
                if (_event.delay > 0)
                {
                    _event.delay += 0.2f + UnityEngine.Random.Range(0, 0.2f);
                }
            }
            if (damagePercentage > 0.75f && _event.enemy.Health <= 0 && _event.damage > 25)
            {
                noise = 2;
            }
            EventManager.AddEvent(new AudioPlayerHitEvent(_event.delay, noise));

            EventManager.AddEvent(new AnimSliceEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), _event.delay));

            Vector2 enemyPos = new Vector2(_event.enemy.GridPosX, _event.enemy.GridPosY);
            Vector2 playerPos = new Vector2(_event.player.GridPosX, _event.player.GridPosY);
            // Vector2.Angle is unsigned (0 to 180), so the sign comes from which side the enemy is
            // on. An enemy one cell to the right gives 90 × -1 = -90, and one to the left gives
            // +90.
            float angle = Vector2.Angle(Vector2.up, enemyPos - playerPos);
            int sign = -1;
            if (_event.enemy.GridPosX < _event.player.GridPosX)
            {
                sign = -sign;
            }

            EventManager.AddEvent(new AnimTextFadeEvent(new GridPos(_event.enemy.GridPosX,
                _event.enemy.GridPosY), angle * sign, "!#0.75,0,0#!" + _event.damage, _event.delay));

            if (_event.player.Effects.CheckEffect(typeof(PoisonStrikeEffect)))
            {
                // The poison attempt goes to the end of the queue, behind the events queued by
                // this hit.
                EventManager.AddEventAtEndOfQueue(new EnemyPoisonEvent(_event.player, _event.enemy));
            }
            if (_event.player.Effects.CheckEffect(typeof(CorrosiveEffect)))
            {
                EventManager.AddEvent(new AnimCorrosionEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 0.01f));
                _event.enemy.Effects.AddEffect(typeof(CorrodedEffect));
            }
            if (GameManager.player.Effects.CheckEffect(typeof(BlessStrikeEffect)))
            {
                EventManager.AddEvent(new RemoveConsecrateEvent());
            }
            // Berserk is used up by a single melee hit.
            if (_event.player.Effects.CheckEffect(typeof(PlayerBerserkEffect)))
            {
                _event.player.Effects.RemoveEffect(typeof(PlayerBerserkEffect));
            }
        }
        if (_event.allowRetaliation)
        {
            // Uses live health after this hit, so a killed enemy does not strike back. Without
            // retaliation, a mouse-over refresh is queued instead.
            if (_event.enemy.Health > 0)
            {
                int damage = _event.enemy.CalcDamage(_event.player);
                EventManager.AddEventAtEndOfQueue(new EnemyAttemptMeleeDamageEvent(_event.player, _event.enemy, damage, false, 0.2f));
            }
		}
		else
        {
            EventManager.AddEventAtEndOfQueue (new RefreshMouseOverGridEvent ());
        }
    }
    public virtual void ProcessSimulatedGameEvent (PlayerDealSpellDamageEvent _event)
    {
        if (_event.finalPlayerHealth > 0 || _event.player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
        {
            _event.finalEnemyHealth -= _event.damage;
            if (_event.finalEnemyHealth < 0)
            {
                _event.finalEnemyHealth = 0;
            }

            // A death-protected enemy is predicted to survive a spell on 1 health, which lets the
            // retaliation check below pass.
            if (_event.enemy.Effects.CheckEffect(typeof(DeathProtectionEffect)) && _event.finalEnemyHealth < 1)
            {
                _event.finalEnemyHealth = 1;
            }
        }

        // Spells are answered only when the enemy has MagicRetaliationEffect or the player has
        // HeavyFireballEffect. The attack uses 0.8f here instead of the melee path's 0.2f.
        if (_event.enemy.Effects.CheckEffect(typeof(MagicRetaliationEffect)) || _event.player.Effects.CheckEffect(typeof(HeavyFireballEffect)))
        {
            if (_event.allowRetaliation)
            {
                // if the retaliation counts as a spell, no retaliation is done when the enemy is about to die
                if (_event.finalEnemyHealth > 0)
                {
                    int damage = _event.enemy.CalcDamage(_event.player);
					EnemyAttemptMeleeDamageEvent event1 = new EnemyAttemptMeleeDamageEvent(_event.player, _event.enemy, damage, false, 0.8f);
					event1.finalEnemyHealth = _event.finalEnemyHealth;
					event1.finalPlayerHealth = _event.finalPlayerHealth;
					EventManager.AddSimulatedEvent (event1);
                }
            }
        }
    }
    public virtual void ProcessGameEvent (PlayerDealSpellDamageEvent _event)
    {
        // Unlike melee, spell damage is applied without checking the player's health.
        _event.enemy.TakeDamage(_event.damage);

        // if the retaliation counts as a spell, no retaliation is done when the enemy is about to die
        if (_event.enemy.Effects.CheckEffect(typeof(MagicRetaliationEffect)) || _event.player.Effects.CheckEffect(typeof(HeavyFireballEffect))) 
        {
            if (_event.allowRetaliation)
            {
                // With retaliation allowed but the enemy dead, neither the retaliation nor the
                // MouseOverGridEvent is queued. Only the refresh at the end runs.
                if (_event.enemy.Health > 0)
                {
                    int damage = _event.enemy.CalcDamage(_event.player);

                    EventManager.AddEvent(new AnimRetaliateEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 0.2f));

                    EventManager.AddEvent(new EnemyAttemptMeleeDamageEvent(_event.player, _event.enemy, damage, false, 0.8f));
                }
            }
            else
            {
                EventManager.AddEvent(new MouseOverGridEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY)));
            }
        }
        else
        {
            EventManager.AddEvent(new MouseOverGridEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY)));
        }
        EventManager.AddEvent(new RefreshMouseOverGridEvent());
    }

    public virtual void ProcessGameEvent(EnemyRemoveSlowEvent _event)
    {
        _event.enemy.Effects.RemoveEffect(typeof(SlowedEffect));
    }

    public virtual void ProcessGameEvent(EnemyBlinkEvent _event)
    {
        // Unless distant blinks are allowed, the enemy blinks only while within one cell of the
        // player in both axes, including diagonals.
        if (!_event.distantAllowed)
        {
            if (Math.Abs(_event.enemy.GridPosX - PlayerObject.GetPlayer().GridPosX) > 1 ||
                Math.Abs(_event.enemy.GridPosY - PlayerObject.GetPlayer().GridPosY) > 1)
            {
                return;
            }
        }
        if (_event.enemy.Health <= 0)
        {
            return;
        }
        // If the target cell holds an enemy, a new blink to a random teleport cell is queued in
        // place of this one. If no clear cells remain, the blink is dropped.
        if (_event.enemy.ParentLevel.IsEnemy(_event.gridPos.x, _event.gridPos.y))
        {
            if (_event.enemy.ParentLevel.CountClearBlocks() > 0)
            {
                GridPos targetGridPos = _event.enemy.ParentLevel.GetMonsterTeleportLocation();
                EventManager.AddEvent(new EnemyBlinkEvent(_event.enemy, targetGridPos, _event.distantAllowed));
                return;
            }
            else
            {
                return;
            }
        }

        // Both animations are queued before MoveTo, because the first reads the enemy's old
        // position.
        EventManager.AddEvent(new AnimBlinkEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 0.001f));
        EventManager.AddEvent(new AnimBlinkEvent(new GridPos(_event.gridPos.x, _event.gridPos.y), 0.001f));
        _event.enemy.MoveTo(_event.gridPos.x, _event.gridPos.y);
        EventManager.AddEvent(new RefreshMouseOverGridEvent());
    }

    public virtual void ProcessGameEvent(EnemyBerserkTriggerEvent _event)
    {
        // Enraging happens at most once, because the BerserkerEffect it needs is removed at the
        // end. Damage is multiplied by 1.5 and floored, so 7 becomes 10.
        if (!_event.enemy.Effects.CheckEffect(typeof(BerserkerEnragedEffect)) && _event.enemy.Effects.CheckEffect(typeof(BerserkerEffect)))
        {
            _event.enemy.Damage = Mathf.FloorToInt((float)_event.enemy.Damage * 1.5f);
            // The BerserkerEffect instance must be read before it is removed, because its
            // berserkPercentage is copied into the enraged effect.
            BerserkerEffect effect = (BerserkerEffect)_event.enemy.Effects.GetEffectInstance(typeof(BerserkerEffect));
            _event.enemy.Effects.AddEffectInstance(typeof(BerserkerEnragedEffect), new BerserkerEnragedEffect(_event.enemy.Effects, effect.berserkPercentage));
            _event.enemy.Effects.RemoveEffect(typeof(BerserkerEffect));
    
            EventManager.AddEvent(new AnimMightLoadEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 0.01f));

            EventManager.AddEvent(new RefreshMouseOverGridEvent());
        }
    }
    /// <summary>
    /// targetX and targetY form an offset from the enemy's cell, not an absolute cell. A dead
    /// enemy, or one not next to GameManager.player, does not retreat.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyRetreatEvent _event)
    {
        if (_event.enemy.Health <= 0)
        {
            return;
        }
        int retreatX = _event.targetX;
        int retreatY = _event.targetY;
        GridLevel p = _event.enemy.ParentLevel;
        if (Math.Abs(_event.enemy.GridPosX - GameManager.player.GridPosX) > 1 ||
            Math.Abs(_event.enemy.GridPosY - GameManager.player.GridPosY) > 1)
        {
            return;
        }
        if (!p.CanRetreat (_event.enemy.GridPosX + _event.targetX, _event.enemy.GridPosY + _event.targetY)) {
            bool diagonal = false;
            retreatX = 0;
            retreatY = 0;
            // When the requested cell is blocked, this scans the three cells across the requested
            // column. A later passing cell replaces an earlier one, but once a choice within one
            // step of targetY is made, only cells also within one step may replace it. The row
            // scan below follows the same rule.
            if (_event.targetX != 0) {
                for (int i = -1; i < 2; i++) {
                    if (p.CanRetreat (_event.enemy.GridPosX + _event.targetX, _event.enemy.GridPosY + i)) {
                        if (!diagonal || Math.Abs (_event.targetY - i) <= 1) {
                            retreatX = _event.targetX;
                            retreatY = i;
                            if (Math.Abs (_event.targetX - retreatX) <= 1 && Math.Abs (_event.targetY - retreatY) <= 1) {
                                diagonal = true;
                            }
                        }
                    }
                }
            }
            if (_event.targetY != 0) {
                for (int i = -1; i < 2; i++) {
                    if (p.CanRetreat (_event.enemy.GridPosX + i, _event.enemy.GridPosY + _event.targetY)) {
                        if (!diagonal || Math.Abs (_event.targetX - i) <= 1) {
                            retreatX = i;
                            retreatY = _event.targetY;
                            if (Math.Abs (_event.targetX - retreatX) <= 1 && Math.Abs (_event.targetY - retreatY) <= 1) {
                                diagonal = true;
                            }
                        }
                    }
                }
            }
            // As a last resort, the enemy slides along the axis whose requested offset is 0,
            // taking the first open cell in order -1, 0, +1. For example, a blocked offset (1,0)
            // with nothing free in column x+1 tries (x,y-1), then (x,y), then (x,y+1). Choosing 0
            // leaves the enemy where it is.
            if (retreatX == 0 && retreatY == 0) {
                if (_event.targetX == 0) {
                    for (int i = -1; i < 2; i++) {
                        if (p.CanRetreat (_event.enemy.GridPosX + i, _event.enemy.GridPosY)) {
                            retreatX = i;
                            retreatY = 0;
                            break;
                        }
                    }
                }
                if (_event.targetY == 0) {    
                    for (int i = -1; i < 2; i++) {
                        if (p.CanRetreat (_event.enemy.GridPosX, _event.enemy.GridPosY + i)) {
                            retreatX = 0;
                            retreatY = i;
                            break;
                        }
                    }
                }
            }           
        }
        if (retreatX != 0 || retreatY != 0) {
            EventManager.AddEvent (new AnimRetreatEvent (new GridPos (_event.enemy.GridPosX, _event.enemy.GridPosY), 
                new GridPos (_event.enemy.GridPosX + retreatX, _event.enemy.GridPosY + retreatY), 0.01f));
            _event.enemy.MoveTo (_event.enemy.GridPosX + retreatX, _event.enemy.GridPosY + retreatY);
        }
        EventManager.AddEvent(new RefreshMouseOverGridEvent());
    }
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // XP is queued before the enemy is removed. Enemies with NoExperienceEffect give none.
        if (!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            EventManager.AddEvent(new EnemyXPDeathEvent(_event.player, _event.enemy));
        }

        _event.enemy.Kill();
        _event.enemy.ParentLevel.RemoveEnemy(_event.enemy.GridPosX, _event.enemy.GridPosY);
        // Rebuilds the path from the cell the enemy just vacated, then closes the panels tied to
        // mouse-grid events.
        GameManager.interfaceManager.pathManager.GeneratePath(_event.enemy.GridPosX, _event.enemy.GridPosY);
        GameManager.interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
    }
    public virtual void ProcessGameEvent(EnemyPetrifyEvent _event)
    {
        _event.enemy.Kill();
        GameManager.gridManager.CurrentGrid.RemoveEnemy(_event.enemy.GridPosX, _event.enemy.GridPosY);
        GameManager.interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
        // IsSubclassOf excludes PlantBase subclasses but not a plain PlantBase. Petrifying never
        // queues an XP event; it gives 1 gold unless the enemy has NoExperienceEffect.
        if (_event.player.Effects.CheckEffect(typeof(CursedEffect)) && !_event.enemy.GetType().IsSubclassOf(typeof(PlantBase)))
        {
            EventManager.AddEvent(new PlayerCurseCureEvent(_event.player));
        }
        if (!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            EventManager.AddEvent(new GoldSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 1));
        }
    }
    public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
    {

        if (_event.enemy.Health <= 0)
        {
            return;
        }

        // The push direction runs from the source cell to the enemy, clamped to one step per axis.
        // An enemy at (5,3) pushed from (2,3) gives (3,0), clamped to (1,0), for a target of
        // (6,3).
        int addX = _event.enemy.GridPosX - _event.gridPos.x;
        int addY = _event.enemy.GridPosY - _event.gridPos.y;
        if (addX > 1)
        {
            addX = 1;
        }
        if (addX < -1)
        {
            addX = -1;
        }
        if (addY > 1)
        {
            addY = 1;
        }
        if (addY < -1)
        {
            addY = -1;
        }
         
        int targetX = _event.enemy.GridPosX + addX;
        int targetY = _event.enemy.GridPosY + addY;
        GridLevel g = GameManager.gridManager.CurrentGrid;

        // The animation and sound are queued before the bounds check, so they play even when the
        // knock is cancelled at the grid edge.
        EventManager.AddEvent(new AnimKnockBackEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 0.01f));

        EventManager.AddEvent(new AudioKnockBackEvent(0f));

        if (!g.InBounds (new GridPos (targetX, targetY)))
        {
            return;
        }
        // A destructible wall is broken, and the enemy moves into its cell and takes the full
        // knock damage through the player's CalcDamage.
        if (((int)g.GetGridFlags (new GridPos (targetX, targetY)) & (int)GridFlags.Destructible) > 0)
        {
            EventManager.AddEvent(new WallRemoveEvent(g, new GridPos(targetX, targetY)));
            EventManager.AddEvent(new AnimRetreatEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 
                new GridPos(targetX, targetY), 0.35f));
            EventManager.AddEvent(new AudioKnockBackHitEvent(0f, false));
            _event.enemy.MoveTo(targetX, targetY);
            _event.enemy.TakeDamage(GameManager.player.CalcDamage(_event.enemy, _event.knockDamage, true));
            _event.didDamage = true;
            return;
        }
        else if (g.IsEnemy (targetX, targetY))
        {
            // Hitting another enemy moves nobody. Both take 80% of the knock damage, truncated
            // (knockDamage 7 gives 5). The other enemy's damage is non-lethal and skipped if it is
            // a pacifist.
            EnemyBase secondEnemy = g.GetEnemy (targetX, targetY);
			if (!secondEnemy.Effects.CheckEffect (typeof(PacifistEffect))) {
                secondEnemy.TakeNonLethalDamage(GameManager.player.CalcDamage(secondEnemy, (int)(_event.knockDamage * 0.8f), true));
			}
            _event.enemy.TakeDamage(GameManager.player.CalcDamage(_event.enemy, (int)(_event.knockDamage * 0.8f), true));
            _event.didDamage = true;
            EventManager.AddEvent(new AudioKnockBackHitEvent(0f, true));
            EventManager.AddEvent (new MouseOverGridEvent (new GridPos (_event.enemy.GridPosX, _event.enemy.GridPosY)));
            return;
        }
        else if (((int)g.GetGridFlags (new GridPos (targetX, targetY)) & (int)GridFlags.Passable) > 0)
        {
            EventManager.AddEvent(new AnimRetreatEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), 
                new GridPos(targetX, targetY), 0.35f));
            _event.enemy.MoveTo(targetX, targetY);
        }
        // Only a knock into a passable or blocked non-wall, non-enemy cell reaches here. The
        // earlier returns skip both the refresh and the end-of-queue consecrate removal.
        EventManager.AddEvent (new RefreshMouseOverGridEvent ());
        EventManager.AddEventAtEndOfQueue (new RemoveConsecrateEvent ());
    }
    public virtual void ProcessGameEvent(PlayerKnockBackFailEvent _event)
    {
        _event.enemy.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_event.enemy.Effects, 25f, 100));
    }
    public virtual void ProcessGameEvent(EnemyPoisonEvent _event)
    {
        // Poison does not stack, and it does not take on undead or dead enemies. The new handler
        // is given the enemy's current regen handler so it can restore it once poison ends.
        if (!_event.enemy.Effects.CheckEffect(typeof(PoisonEnemyEffect)) 
            && !_event.enemy.Effects.CheckEffect(typeof(UndeadEffect))
            && _event.enemy.Health > 0)
        {
            EventManager.AddHandler(new EnemyPoisonHandler(_event.enemy, _event.enemy.RegenHandler));
            EventManager.AddEvent(new EnemyPoisonedEvent(_event.player, _event.enemy));
        }
    }
    public virtual void ProcessGameEvent(CodeOmegaEvent _event)
    {
        GridLevel g = GameManager.gridManager.CurrentGrid;
        // Every cell of the current grid is scanned, and each enemy found takes 10000 damage.
        for (int i = 0; i < g.xBlocks; i++)
        {
            for (int j = 0; j < g.yBlocks; j++)
            {
                if (g.IsEnemy(i, j)) {
                    g.GetEnemy(i, j).TakeDamage(10000);
                }
            }
        }
    }
}
