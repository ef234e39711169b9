/*
 * Runs one god's piety rules as an extra event handler. Many player actions call RollPiety: kills
 * that give experience, several glyph casts, dodges, item conversion and revealing a non-plant
 * enemy. RollPiety either grants a few piety points or, while the god is set to punish, inflicts
 * one of a rotating set of punishments. A happiness score shifts the odds, falling with each gain
 * and rising with each miss. The boon overloads apply their effects and then queue the piety cost.
 * RollPrediction and PunishNum let callers queue fixed rolls and fixed punishment choices ahead of
 * the random draws.
 */
using System.Collections.Generic;
using UnityEngine;

public class JehoraJeheyuHandler : BaseGodHandler {

    /// <summary>
    /// Upper bound for a pleasing roll, kept between 5 and 14. At 14, a roll of 1 to 15 pleases 14
    /// times in 15; at 5, only 1 time in 3.
    /// </summary>
    private int happiness = 14;
    /// <summary>
    /// Times each punishment has fired; a punishment can fire only while its count equals the
    /// smallest of the six. Health and burn start at 1, so the first four punishments are poison,
    /// curse, weaken and corrode in some order, and none repeats before all six have fired equally.
    /// </summary>
    private int poisonReroll = 0;
    private int healthReroll = 1;
    private int burnReroll = 1;
    private int curseReroll = 0;
    private int weakenReroll = 0;
    private int corrodeReroll = 0;
    /// <summary>
    /// Set once the player actually dies; from then on RollPiety does nothing.
    /// </summary>
    private bool isDead = false;

    /// <summary>
    /// Queue of fixed roll values, used front first, one per RollPiety, before random rolls resume;
    /// a predicted pleasing roll always grants exactly 3.
    /// </summary>
    private List<int> rollPrediction;
    public List<int> RollPrediction {
        get { return rollPrediction; }
        set { rollPrediction = value; }
    }
    /// <summary>
    /// Queue of fixed punishment values from 0 to 10, used before random draws.
    /// </summary>
    private List<int> punishNum;
    public List<int> PunishNum {
        get { return punishNum; }
        set { punishNum = value; }
    }
    public JehoraJeheyuHandler(GodBase _god) : base(_god) {
        // The petition boon is offered from the start.
        _god.SetBoonAvailable(new BoonPetitionEvent(0, _god));

        typeList.Add(typeof(JehoraHealthEvent));
        typeList.Add(typeof(JehoraWeakenEvent));
        typeList.Add(typeof(JehoraCorrodeEvent));

        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(MightGlyphCastEvent));
        typeList.Add(typeof(SummonGlyphCastEvent));
        typeList.Add(typeof(SwapGlyphCastEvent));
        typeList.Add(typeof(FirstStrikeGlyphCastEvent));
        typeList.Add(typeof(PoisonGlyphCastEvent));
        typeList.Add(typeof(DeathProtectionGlyphCastEvent));
        typeList.Add(typeof(RevealEvent));
        typeList.Add(typeof(PlayerDodgeEvent));
        typeList.Add(typeof(PlayerConvertItemEvent));
        typeList.Add(typeof(PlayerDeathEvent));
        typeList.Add(typeof(BoonPetitionEvent));
        typeList.Add(typeof(BoonLastChanceEvent));
        typeList.Add(typeof(BoonMadnessEvent));
        typeList.Add(typeof(BoonHealthBoostEvent));
        typeList.Add(typeof(BoonManaBoostEvent));
        typeList.Add(typeof(BoonChaosEvent));
        typeList.Add(typeof(OnWorshipEvent));

        rollPrediction = new List<int>();
        punishNum = new List<int>();
    }
    private void RollPiety() {
        if (isDead) {
            return;
        }
        // Random.Range with ints excludes the upper bound, so the roll runs from 1 to 15.
        int roll = UnityEngine.Random.Range(0, 15) + 1;
        bool predicted = false;
        if (rollPrediction.Count > 0) {
            roll = rollPrediction[0];
            rollPrediction.RemoveAt(0);
            predicted = true;
        }
        // A pleasing roll grants 2 to 4 piety and lowers happiness by 1, down to a floor of 5.
        // Otherwise happiness rises by 2, up to 14, and a punishment follows only while willPunish
        // is set.
        if (roll <= happiness) {
            happiness--;
            if (happiness < 5) {
                happiness = 5;
            }
            int value = UnityEngine.Random.Range(2, 5);
            if (predicted) { value = 3; }
            god.AddPietyMessage(TextManager.getTextManager().GetText("GodHappy_JehoraJeheyu_01"), value);
            EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, value));
        } else {
            happiness += 2;
            if (happiness > 14) {
                happiness = 14;
            }
            if (((GodJehoraJeheyu)god).willPunish) {
                bool hasPunished = false;
                int rerollLimit = 0;
                // Draws until a punishment fires. Values map as 0 poison, 1 mana burn, 2 health, 3
                // to 5 weaken, 6 to 8 corrode and 9 to 10 curse, so weaken and corrode are each
                // three times as likely as a single-value punishment. A value whose count is above
                // the minimum fires nothing, and the loop draws again.
                while (!hasPunished) {
                    int rand = UnityEngine.Random.Range(0, 11);
                    if (punishNum.Count > 0) {
                        rand = punishNum[0];
                        punishNum.RemoveAt(0);
                        //used rigged punishment if there are still punishmentnumbers rigged to use
                        //makes sure that every punishmentnumber can only be used once
                        poisonReroll = 0;
                        healthReroll = 1;
                        burnReroll = 1;
                        curseReroll = 0;
                        weakenReroll = 0;
                        corrodeReroll = 0;
                    }
                    // The reset sets health and burn back to 1 while the minimum is 0, so a queued
                    // 1 or 2 fails the checks below and is used up without effect.
                    rerollLimit = Mathf.Min(new int[] { poisonReroll, healthReroll, burnReroll, curseReroll, weakenReroll, corrodeReroll });
                    if (rand == 0 && rerollLimit >= poisonReroll) {
                        poisonReroll++;
                        // Poison and mana burn are attempted only when the player has neither the
                        // effect nor its immunity, yet they still count as the punishment and are
                        // logged.
                        if (!GameManager.player.Effects.CheckEffect(typeof(PoisonPlayerEffect)) && !GameManager.player.Effects.CheckEffect(typeof(ImmunePoisonEffect_player))) {
                            EventManager.AddEvent(new PlayerTryPoisonEvent(GameManager.player, null));
                        }
                        hasPunished = true;
                        god.AddPietyMessage(TextManager.getTextManager().GetText("GodAngry_JehoraJeheyu_01"), 0);
                    }
                    if (rand == 1 && rerollLimit >= burnReroll) {
                        burnReroll++;
                        if (!GameManager.player.Effects.CheckEffect(typeof(ManaBurnEffect)) && !GameManager.player.Effects.CheckEffect(typeof(ImmuneManaBurnEffect_player))) {
                            EventManager.AddEvent(new PlayerTryManaBurnEvent(GameManager.player, null));
                        }
                        hasPunished = true;
                        god.AddPietyMessage(TextManager.getTextManager().GetText("GodAngry_JehoraJeheyu_02"), 0);
                    }
                    if (rand == 2 && rerollLimit >= healthReroll) {
                        healthReroll++;
                        EventManager.AddEvent(new JehoraHealthEvent());
                        hasPunished = true;
                        god.AddPietyMessage(TextManager.getTextManager().GetText("GodAngry_JehoraJeheyu_03"), 0);
                    }
                    if (rand >= 3 && rand <= 5 && rerollLimit >= weakenReroll) {
                        weakenReroll++;
                        EventManager.AddEvent(new JehoraWeakenEvent());
                        hasPunished = true;
                        god.AddPietyMessage(TextManager.getTextManager().GetText("GodAngry_JehoraJeheyu_04"), 0);
                    }
                    if (rand >= 6 && rand <= 8 && rerollLimit >= corrodeReroll) {
                        corrodeReroll++;
                        EventManager.AddEvent(new JehoraCorrodeEvent());
                        hasPunished = true;
                        god.AddPietyMessage(TextManager.getTextManager().GetText("GodAngry_JehoraJeheyu_05"), 0);
                    }
                    if (rand >= 9 && rand <= 10 && rerollLimit >= curseReroll) {
                        curseReroll++;
                        EventManager.AddEvent(new PlayerTryCurseEvent(GameManager.player, null));
                        hasPunished = true;
                        god.AddPietyMessage(TextManager.getTextManager().GetText("GodAngry_JehoraJeheyu_06"), 0);
                    }
                    rerollLimit++;
                }
            }
        }
        // The codex entry is queued on every roll while alive, pleasing or not.
        EventManager.AddEvent(new CodexAddGodLikeEntryEvent("GodHappy_JehoraJeheyu"));
    }
    public virtual void ProcessGameEvent(JehoraHealthEvent _event) {
        // Sets health to 0 and then adds 1 through AddHealth, whatever health the player had
        // before.
        GameManager.player.Health = 0;
        GameManager.player.AddHealth(1, false);
    }
    public virtual void ProcessGameEvent(JehoraWeakenEvent _event) {
        EventManager.AddEvent(new PlayerWeakenEvent(GameManager.player));
    }
    public virtual void ProcessGameEvent(JehoraCorrodeEvent _event) {
        EventManager.AddEvent(new PlayerCorrosionEvent(GameManager.player, null));
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event) {
        // Kills of enemies with NoExperienceEffect don't roll.
        if (!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect))) {
            RollPiety();
        }
    }
    public virtual void ProcessGameEvent(MightGlyphCastEvent _event) {
        RollPiety();
    }
    public virtual void ProcessGameEvent(FirstStrikeGlyphCastEvent _event) {
        RollPiety();
    }
    public virtual void ProcessGameEvent(DeathProtectionGlyphCastEvent _event) {
        RollPiety();
    }
    public virtual void ProcessGameEvent(SwapGlyphCastEvent _event) {
        RollPiety();
    }
    public virtual void ProcessGameEvent(SummonGlyphCastEvent _event) {
        RollPiety();
    }
    public virtual void ProcessGameEvent(PoisonGlyphCastEvent _event) {
        RollPiety();
    }
    public virtual void ProcessGameEvent(RevealEvent _event) {
        // Only reveals that uncover an enemy with regenPlayer set, where the enemy is not a
        // PlantBase subclass, roll.
        if (_event.grid.IsEnemy(_event.xGridPos, _event.yGridPos) && _event.regenPlayer && !_event.grid.GetEnemy(_event.xGridPos, _event.yGridPos).GetType().IsSubclassOf(typeof(PlantBase))) {
            RollPiety();
        }
    }
    public virtual void ProcessGameEvent(PlayerDodgeEvent _event) {
        RollPiety();
    }
    public virtual void ProcessGameEvent(PlayerConvertItemEvent _event) {
        RollPiety();
    }
    public virtual void ProcessGameEvent(PlayerDeathEvent _event) {
        // Only an actual death stops the rolls.
        if (_event.playerActuallyDied) {
            isDead = true;
        }
    }

    public virtual void ProcessGameEvent(BoonPetitionEvent _event) {
        // Using the petition boon turns off punishment for this god; nothing in this handler turns
        // it back on.
        _event.god.SetBoonUsed(_event);
        ((GodJehoraJeheyu)god).willPunish = false;
        god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
        EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
    }
    public virtual void ProcessGameEvent(BoonLastChanceEvent _event) {
        _event.god.SetBoonUsed(_event);
        // Range(0, 100) gives 0 to 99, so the chance of a full regen in percent equals current
        // piety; 40 piety gives 40 in 100. All piety is spent either way.
        int rand = UnityEngine.Random.Range(0, 100);
        if (rand < GameManager.player.Piety) {
            EventManager.AddEvent(new PlayerFullRegenEvent(GameManager.player));
        } else {
            god.AddSpokenMessage(TextManager.getTextManager().GetText("GodFail_JehoraJeheyu"));
        }
        god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -GameManager.player.Piety);
        EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -GameManager.player.Piety, true));
    }
    public virtual void ProcessGameEvent(BoonMadnessEvent _event) {
        _event.god.SetBoonUsed(_event);
        GameManager.player.Effects.AddEffectInstance(typeof(DodgeEffect), new DodgeEffect(GameManager.player.Effects, 10));
        god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
        EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
    }
    public virtual void ProcessGameEvent(BoonHealthBoostEvent _event) {
        // Without a health potion this boon does nothing: it isn't marked used and no piety is
        // spent. Otherwise one charge is used, or the potion is removed on its last charge, for
        // +20 max health.
        if (GameManager.player.Inventory.HasItemType(typeof(HealthPotionItem))) {
            _event.god.SetBoonUsed(_event);
            InventoryItem _item = GameManager.player.Inventory.GetItemByType(typeof(HealthPotionItem));
            if (_item.Charges > 1) {
                _item.Charges--;
            } else {
                EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, GameManager.player.Inventory.GetItemByType(typeof(HealthPotionItem))));
            }
            GameManager.player.HealthMax += 20;
            god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
            EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
        }
    }
    public virtual void ProcessGameEvent(BoonManaBoostEvent _event) {
        // Follows the same rules as the health boost, using a mana potion for +3 max mana.
        if (GameManager.player.Inventory.HasItemType(typeof(ManaPotionItem))) {
            _event.god.SetBoonUsed(_event);
            InventoryItem _item = GameManager.player.Inventory.GetItemByType(typeof(ManaPotionItem));
            if (_item.Charges > 1) {
                _item.Charges--;
            } else {
                EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, GameManager.player.Inventory.GetItemByType(typeof(ManaPotionItem))));
            }
            GameManager.player.ManaMax += 3;
            god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
            EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
        }
    }
    public virtual void ProcessGameEvent(BoonChaosEvent _event) {
        _event.god.SetBoonUsed(_event);
        GameManager.player.Effects.AddEffect(typeof(ChaosBoonEffect));
        // Below level 10 the player gains a level and experience resets to 0; at level 10 or
        // above, exactly the experience missing for the next level is granted.
        if (GameManager.player.Level < 10) {
            EventManager.AddEvent(new LevelUpEvent(GameManager.player, GameManager.player.Level + 1, 0));
            GameManager.player.Experience = 0;
        } else {
            EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, GameManager.player.ExpNextLevel - GameManager.player.Experience));
        }
        // Loops until no corroded or weakened effect remains; weakened instances are removed by
        // passing a WeakenedEffect of 1.
        while (GameManager.player.Effects.CheckEffect(typeof(CorrodedEffect))) {
            GameManager.player.Effects.RemoveEffect(typeof(CorrodedEffect));
        }
        while (GameManager.player.Effects.CheckEffect(typeof(WeakenedEffect))) {
            GameManager.player.Effects.RemoveEffectInstance(typeof(WeakenedEffect), new WeakenedEffect(GameManager.player.Effects, 1));
        }
        GameManager.player.AddConversionAmount(100);
        EventManager.AddEvent(new UIRefreshPanelsEvent());

        // On the current level, each enemy whose physical or magic resistance is below 100 has
        // RemoveEffectInstance called with a new resistance effect of 20 and 100. Resistances of
        // 100 stay untouched.
        GridLevel _level = GameManager.gridManager.CurrentGrid;
        for (int i = 0; i < _level.xBlocks; i++) {
            for (int j = 0; j < _level.yBlocks; j++) {
                if (_level.IsEnemy(i, j)) {
                    EnemyBase _e = _level.GetEnemy(i, j);
                    if (_e.Effects.CheckEffect(typeof(PhysicalResistEffect))) {
                        if (((PhysicalResistEffect)_e.Effects.GetEffectInstance(typeof(PhysicalResistEffect))).resistancePercentage < 100) {
                            _e.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_e.Effects, 20, 100));
                        }
                    }
                    if (_e.Effects.CheckEffect(typeof(MagicResistEffect))) {
                        if (((MagicResistEffect)_e.Effects.GetEffectInstance(typeof(MagicResistEffect))).resistancePercentage < 100) {
                            _e.Effects.RemoveEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(_e.Effects, 20, 100));
                        }
                    }
                }
            }
        }

        god.AddPietyMessage(TextManager.getTextManager().GetText("God_PietyLog_Boon"), -_event.pietyCost);
        EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
    }

    public virtual void ProcessGameEvent(OnWorshipEvent _event) {
        // The reward is the player level squared times a random 0.7 to 1, floored; level 5 gives
        // 25 times 0.7 to 1, so 17 to 25 piety.
        int value = Mathf.FloorToInt(GameManager.player.Level * GameManager.player.Level * UnityEngine.Random.Range(.7f, 1f));
        god.AddPietyMessage(TextManager.getTextManager().GetText("GodOnWorship_JehoraJeheyu"), value);
        EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, value));

        // Then spawns a swap glyph with Value and ConversionValue of 0 at the player's cell.
        SwapGlyph _glyph = new SwapGlyph();
        _glyph.ConversionValue = 0;
        _glyph.Value = 0;
        EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(GameManager.player.GridPosX, GameManager.player.GridPosY), _glyph));
        EventManager.AddEvent(new MoveEvent(GameManager.player.GridPosX, GameManager.player.GridPosY));
    }
}
