/**********************************************************************
 * Description:	All of Jeheyu's blessings
 * *******************************************************************/

using UnityEngine;
using System;

/// <summary>
/// Defines a god as data: five boons ranging from 1 to 80 Exp, plus a worship entry with a
/// glyph-swap effect. InvokePunishment flips a coin between punishment and mercy, picks the
/// matching message, then runs the base step and queues a UI refresh.
/// </summary>
public class GodJehoraJeheyu : GodBase
{
    public bool willPunish = true;
    public GodJehoraJeheyu() : base(TextManager.getTextManager().GetText("GodName_JehoraJeheyu"), TextManager.getTextManager().GetText("GodDesc_JehoraJeheyu"), typeof(JehoraJeheyuHandler))
    {
        spriteNumber = 16400;
        portraitNum = 18440;
        // Opaque blue with some green.
        glowColor = new Color(0, 0.533f, 0.8f, 1);
        punishCodex = TextManager.getTextManager().GetText("GodPunishCodex_JehoraJeheyu");

        //Jeheyu's Blessings
        BoonInfo boon;

        //45 Exp: petition
        boon = new BoonInfo();
        // Petition sets its manager after its name and description; the order of these assignments
        // does not matter because each writes a separate field.
        boon.cost = 45;
        boon.boonEventType = typeof(BoonPetitionEvent);
        boon.name = TextManager.getTextManager().GetText("GodBoon_JehoraJeheyu_Petition_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_JehoraJeheyu_Petition_Description");
        boon.used = false;
        boon.repeatable = false;
        boon.displayEffects = new BoonEffectManager();
        boon.displayEffects.AddEffect(typeof(PetitionBoonEffect));
        boons.Add(boon);


        //1 Exp: restores all health and mana
        boon = new BoonInfo();
        // For 1 Exp, 100 is passed to both restore effects; this boon is not repeatable.
        boon.cost = 1;
        boon.boonEventType = typeof(BoonLastChanceEvent);
        boon.displayEffects = new BoonEffectManager();
        boon.displayEffects.AddEffectInstance(typeof(HealthRestoreBoonEffect), new HealthRestoreBoonEffect(boon.displayEffects, 100));
        boon.displayEffects.AddEffectInstance(typeof(ManaRestoreBoonEffect), new ManaRestoreBoonEffect(boon.displayEffects, 100));
        boon.name = TextManager.getTextManager().GetText("GodBoon_JehoraJeheyu_LastChance_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_JehoraJeheyu_LastChance_Description");
        boon.used = false;
        boon.repeatable = false;
        boons.Add(boon);

        //20 Exp: Raise max hp points by 20, lose health potion charges
        boon = new BoonInfo();
        boon.cost = 20;
        boon.boonEventType = typeof(BoonHealthBoostEvent);
        boon.displayEffects = new BoonEffectManager();
        boon.displayEffects.AddEffect(typeof(LoseHealthPotionBoonEffect));
        boon.displayEffects.AddEffectInstance(typeof(MaxHPGainBoonEffect), new MaxHPGainBoonEffect(boon.displayEffects, 20));
        boon.name = TextManager.getTextManager().GetText("GodBoon_JehoraJeheyu_BoostHealth_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_JehoraJeheyu_BoostHealth_Description");
        boon.used = false;
        boon.repeatable = true;
        // Both boost boons share a cost of 20 and a costIncrease of 25.
        boon.costIncrease = 25;
        boons.Add(boon);

        //20 Exp: Raise max mp points by 3, lose mana potion charges
        boon = new BoonInfo();
        boon.cost = 20;
        boon.boonEventType = typeof(BoonManaBoostEvent);
        boon.displayEffects = new BoonEffectManager();
        boon.displayEffects.AddEffect(typeof(LoseManaPotionBoonEffect));
        boon.displayEffects.AddEffectInstance(typeof(MaxMPBoonEffect), new MaxMPBoonEffect(boon.displayEffects, 3));
        boon.name = TextManager.getTextManager().GetText("GodBoon_JehoraJeheyu_BoostMana_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_JehoraJeheyu_BoostMana_Description");
        boon.used = false;
        boon.repeatable = true;
        boon.costIncrease = 25;
        boons.Add(boon);

        //80 Exp: chaos, adds convert points, stone heart, cleansing
        boon = new BoonInfo();
        boon.cost = 80;
        boon.boonEventType = typeof(BoonChaosEvent);
        boon.displayEffects = new BoonEffectManager();        
        boon.displayEffects.AddEffect(typeof(ChaosBoonEffect));
        // Two numbered instances: 100 goes to AddConvertPointsBoonEffect and 20 to
        // StoneHeartBoonEffect, the type Binlor's StoneHeart adds with no number.
        boon.displayEffects.AddEffectInstance(typeof(AddConvertPointsBoonEffect), new AddConvertPointsBoonEffect(boon.displayEffects, 100));
        boon.displayEffects.AddEffectInstance(typeof(StoneHeartBoonEffect), new StoneHeartBoonEffect(boon.displayEffects, 20));
        boon.displayEffects.AddEffect(typeof(CleansingBoonEffect));
        boon.name = TextManager.getTextManager().GetText("GodBoon_JehoraJeheyu_Chaos_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_JehoraJeheyu_Chaos_Description");
        boon.used = false;
        boon.repeatable = false;
        boons.Add(boon);

        //Worship Jeheyu
        worshipBoon.cost = 0;
        worshipBoon.boonEventType = null;
        worshipBoon.displayEffects = new BoonEffectManager();
        // The worship entry lists SwapGlyphBoonEffect but names no event type.
        worshipBoon.displayEffects.AddEffect(typeof(SwapGlyphBoonEffect));
        worshipBoon.name = TextManager.getTextManager().GetText("God_Worship");
        worshipBoon.description = TextManager.getTextManager().GetText("GodWorship_JehoraJeheyu");
        worshipBoon.used = false;
    }

    public override void InvokePunishment()
    {
        //Jeheyu punishment or mercy
        if (UnityEngine.Random.Range(0, 2) == 0)
        {
            // A third of the health cap is removed, rounded down: a cap of 50 loses 16 and becomes
            // 34, while a cap of 2 loses 0. Current health is then set to 1 whatever the new cap.
            GameManager.player.HealthMax -= Mathf.FloorToInt(GameManager.player.HealthMax/3f);
            GameManager.player.Health = 1;
            // The same rule applies to mana: a cap of 10 loses 3 and becomes 7, and current mana
            // drops to 0.
            GameManager.player.ManaMax -= Mathf.FloorToInt(GameManager.player.ManaMax/3f);
            GameManager.player.Mana = 0;
            // Each punishment subtracts another 33 from the damage bonus; nothing here bounds the
            // result.
            GameManager.player.BonusDamagePercentage -= 33;
            punishMessage = TextManager.getTextManager().GetText("GodPunish_JehoraJeheyu");
        }
        else
        {            
            // On mercy no stats change; only the message differs.
            punishMessage = TextManager.getTextManager().GetText("GodMercy_JehoraJeheyu");
        }

        // Runs after the branch, so the base call sees whichever message was chosen.
        base.InvokePunishment();

        // Queued on both branches, including mercy.
        EventManager.AddEvent(new UIRefreshPanelsEvent());
    }



}
