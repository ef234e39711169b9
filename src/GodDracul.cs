/**********************************************************************
 * Description:	All of Dracul's blessings
 * *******************************************************************/

using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Defines a god as data: the constructor builds five priced boons and the worship entry.
/// InvokePunishment sets the message, runs the base step, then strips life steal and lowers the
/// player's health cap before asking the UI to refresh.
/// </summary>
public class GodDracul : GodBase
{
    /// <summary>
    /// Created empty in the constructor, so a newly built god never exposes a null list; nothing in
    /// this class adds to it or reads it.
    /// </summary>
    public List<EnemyBase> enemyLifeStolen;
    public GodDracul() : base(TextManager.getTextManager().GetText("GodName_Dracul"), TextManager.getTextManager().GetText("GodDesc_Dracul"), typeof(DraculHandler))
    {
        enemyLifeStolen = new List<EnemyBase>();
        spriteNumber = 16398;
        portraitNum = 18439;
        // Opaque red: R is about 0.957, with no green or blue.
        glowColor = new Color(0.9569f, 0, 0, 1);
        punishCodex = TextManager.getTextManager().GetText("GodPunishCodex_Dracul");

        //Dracul's Blessings
        BoonInfo boon;

        //0 Exp: First curse is free     
        boon = new BoonInfo();
        // The only zero-cost boon here, and it is marked not repeatable.
        boon.cost = 0;
        boon.boonEventType = typeof(BoonBloodCurseEvent);
        boon.displayEffects = new BoonEffectManager();        
        boon.displayEffects.AddEffect(typeof(BloodCurseBoonEffect));
        boon.name = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodCurse_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodCurse_Description");
        boon.used = false;
        boon.repeatable = false;
        boons.Add(boon);

        //10 Exp: blood tithe, lower maxHP by 5, Gain 5 Sanguine Essence, increase damage
        boon = new BoonInfo();
        boon.cost = 10;
        boon.boonEventType = typeof(BoonBloodTitheEvent);
        boon.displayEffects = new BoonEffectManager();
        boon.displayEffects.AddEffect(typeof(BloodTitheBoonEffect));
        // One manager holds three numbered effects; the values 5, 5 and 1 go to the max-HP,
        // sanguine and damage effects in the order they are listed.
        boon.displayEffects.AddEffectInstance(typeof(MaxHPLoseBoonEffect), new MaxHPLoseBoonEffect(boon.displayEffects, 5));
        boon.displayEffects.AddEffectInstance(typeof(GainSanguineBoonEffect), new GainSanguineBoonEffect(boon.displayEffects, 5));
        boon.displayEffects.AddEffectInstance(typeof(GainDamageBoonEffect), new GainDamageBoonEffect(boon.displayEffects, 1));
        boon.name = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodTithe_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodTithe_Description");
        boon.used = false;
        boon.repeatable = true;
        // costIncrease is set only on the repeatable boons here: 15 for this one, 25 for
        // BloodHunger and 10 for BloodSwell. BloodCurse and BloodShield keep the BoonInfo default.
        boon.costIncrease = 15;
        boons.Add(boon);

        //20 Exp: Gain Life Steal, LowerEffectiveMaxResists, increase damage
        boon = new BoonInfo();
        boon.cost = 20;
        boon.boonEventType = typeof(BoonBloodHungerEvent);
        boon.displayEffects = new BoonEffectManager();
        // The same effect type appears in InvokePunishment, where an instance built with 1 is
        // removed from the player's effects.
        boon.displayEffects.AddEffectInstance(typeof(PlayerLifeStealEffect), new PlayerLifeStealEffect(boon.displayEffects, 1));
        boon.displayEffects.AddEffect(typeof(LowerMaxResistBoonEffect));  
        boon.displayEffects.AddEffectInstance(typeof(GainDamageBoonEffect), new GainDamageBoonEffect(boon.displayEffects, 1));
        boon.name = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodHunger_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodHunger_Description");
        boon.used = false;
        boon.repeatable = true;
        boon.costIncrease = 25;
        boons.Add(boon);

        //40 Exp: grants physical and magic resistance
        boon = new BoonInfo();
        boon.cost = 40;
        boon.boonEventType = typeof(BoonBloodShieldEvent);
        boon.displayEffects = new BoonEffectManager();
        boon.displayEffects.AddEffectInstance(typeof(PhysicalResistBoonEffect), new PhysicalResistBoonEffect(boon.displayEffects, 15));
        boon.displayEffects.AddEffectInstance(typeof(MagicResistBoonEffect), new MagicResistBoonEffect(boon.displayEffects, 15));
        boon.name = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodShield_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodShield_Description");
        boon.used = false;
        boon.repeatable = false;
        boons.Add(boon);

        //20 Exp: heal 100%
        boon = new BoonInfo();
        boon.cost = 20;
        boon.boonEventType = typeof(BoonBloodSwellEvent);
        boon.displayEffects = new BoonEffectManager();
        // HealthRestoreBoonEffect receives 100 here; Thera's Protection passes 35 to the same
        // type.
        boon.displayEffects.AddEffectInstance(typeof(HealthRestoreBoonEffect), new HealthRestoreBoonEffect(boon.displayEffects, 100));
        boon.name = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodSwell_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_Dracul_BloodSwell_Description");
        boon.used = false;
        boon.repeatable = true;
        boon.costIncrease = 10;
        boons.Add(boon);

        //Worship Dracul
        worshipBoon.cost = 0;
        // The worship entry names no event type and gets an empty manager; repeatable is not
        // touched here.
        worshipBoon.boonEventType = null;
        worshipBoon.displayEffects = new BoonEffectManager();                       
        worshipBoon.name = TextManager.getTextManager().GetText("God_Worship");
        worshipBoon.description = TextManager.getTextManager().GetText("GodWorship_Dracul");
        worshipBoon.used = false;
    }

    public override void InvokePunishment()
    {
        // Assigned before the base call so that the call has Dracul's text.
        punishMessage = TextManager.getTextManager().GetText("GodPunish_Dracul");

        //punishment message and sound effect
        base.InvokePunishment();

        //code to lower health and lose lifesteal
        GameManager.player.Effects.RemoveEffectInstance(typeof(PlayerLifeStealEffect), new PlayerLifeStealEffect(GameManager.player.Effects, 1));
        // The health cap drops by a flat 20 and is then held at 1 or more. For example, 50 becomes
        // 30, while 15 becomes -5 and is raised to 1.
        GameManager.player.HealthMax-=20;
        if(GameManager.player.HealthMax < 1)
        {
            GameManager.player.HealthMax = 1;
        }
        // Current health is clamped after the cap changes so it never sits above the cap. With a
        // cap of 50 and health 45, the cap becomes 30 and health is cut to 30; health of 20 stays
        // at 20.
        if(GameManager.player.Health > GameManager.player.HealthMax)
        {
            GameManager.player.Health = GameManager.player.HealthMax;
        }
        // Queued after every stat change, so it follows the lowered values.
        EventManager.AddEvent(new UIRefreshPanelsEvent());         
    }

}
