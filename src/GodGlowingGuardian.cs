/**********************************************************************
 * Description:	All of Thera's blessings
 * *******************************************************************/

using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Defines a god as data: five boons, three of which share a prayer bead effect, plus the worship
/// entry. InvokePunishment sets the message, runs the base step, then queues removal of every
/// non-quest item and a UI refresh.
/// </summary>
public class GodGlowingGuardian : GodBase
{
    /// <summary>
    /// Created empty in the constructor; nothing in this class adds to it or reads it.
    /// </summary>
    public List<EnemyBase> enemyPoisoned;
    public GodGlowingGuardian() : base(TextManager.getTextManager().GetText("GodName_GlowingGuardian"), TextManager.getTextManager().GetText("GodDesc_GlowingGuardian"), typeof(GlowingGuardianHandler))
    {
        enemyPoisoned = new List<EnemyBase>();
        spriteNumber = 16384;
        portraitNum = 18432;
        // Opaque white.
        glowColor = new Color(1, 1, 1, 1);
        punishCodex = TextManager.getTextManager().GetText("GodPunishCodex_GlowingGuardian");

        //Thera's Blessings
        BoonInfo boon;

        //15 Exp: Humility
        boon = new BoonInfo();
        // Not repeatable, and no costIncrease is set.
        boon.cost = 15;
        boon.boonEventType = typeof(BoonHumilityEvent);
        boon.displayEffects = new BoonEffectManager();
        boon.displayEffects.AddEffect(typeof(HumilityBoonEffect));
        boon.name = TextManager.getTextManager().GetText("GodBoon_GlowingGuardian_Humility_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_GlowingGuardian_Humility_Description");
        boon.used = false;
        boon.repeatable = false;
        boons.Add(boon);

        //2 Exp: absolution, max hp +4, bead on bless
        boon = new BoonInfo();
        // At 2 Exp this is the cheapest paid boon here and is repeatable; costIncrease is set to 0
        // explicitly rather than left at the default.
        boon.cost = 2;
        boon.boonEventType = typeof(BoonAbsolutionEvent);
        boon.displayEffects = new BoonEffectManager();
        boon.displayEffects.AddEffect(typeof(AbsolutionBoonEffect));
        boon.displayEffects.AddEffectInstance(typeof(MaxHPGainBoonEffect), new MaxHPGainBoonEffect(boon.displayEffects, 4));
        // PrayerBeadBoonEffect is registered by type on three boons: Absolution, Cleansing and
        // Protection.
        boon.displayEffects.AddEffect(typeof(PrayerBeadBoonEffect));
        boon.name = TextManager.getTextManager().GetText("GodBoon_GlowingGuardian_Absolution_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_GlowingGuardian_Absolution_Description");
        boon.used = false;
        boon.repeatable = true;
        boon.costIncrease = 0;
        boons.Add(boon);

        //10 Exp: cleansing, bless strike, bead on bless
        boon = new BoonInfo();
        boon.cost = 10;
        boon.boonEventType = typeof(BoonCleansingEvent);
        boon.displayEffects = new BoonEffectManager();
        boon.displayEffects.AddEffect(typeof(CleansingBoonEffect));
        boon.displayEffects.AddEffect(typeof(BlessStrikeEffect));
        boon.displayEffects.AddEffect(typeof(PrayerBeadBoonEffect));
        boon.name = TextManager.getTextManager().GetText("GodBoon_GlowingGuardian_Cleansing_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_GlowingGuardian_Cleansing_Description");
        boon.used = false;
        boon.repeatable = true;
        boon.costIncrease = 0;
        boons.Add(boon);

        //10 Exp: heal 35%, mana 35%, bead on bless
        boon = new BoonInfo();
        boon.cost = 10;
        boon.boonEventType = typeof(BoonProtectionEvent);
        boon.displayEffects = new BoonEffectManager();
        // 35 is passed to both the health and the mana restore effects.
        boon.displayEffects.AddEffectInstance(typeof(HealthRestoreBoonEffect), new HealthRestoreBoonEffect(boon.displayEffects, 35));
        boon.displayEffects.AddEffectInstance(typeof(ManaRestoreBoonEffect), new ManaRestoreBoonEffect(boon.displayEffects, 35));        
        boon.displayEffects.AddEffect(typeof(PrayerBeadBoonEffect));
        boon.name = TextManager.getTextManager().GetText("GodBoon_GlowingGuardian_Protection_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_GlowingGuardian_Protection_Description");
        boon.used = false;
        boon.repeatable = true;
        boon.costIncrease = 5;
        boons.Add(boon);

        //100 Exp: enlighten, max mana +5, remove all curses
        boon = new BoonInfo();
        boon.cost = 100;
        boon.boonEventType = typeof(BoonEnlightenEvent);
        boon.displayEffects = new BoonEffectManager();
        boon.displayEffects.AddEffect(typeof(EnlightenBoonEffect));
        boon.displayEffects.AddEffectInstance(typeof(MaxMPBoonEffect), new MaxMPBoonEffect(boon.displayEffects, 5));
        // CurseRemoveBoonEffect receives 99 here, while Earthmother's Greenblood adds the same
        // type with no number.
        boon.displayEffects.AddEffectInstance(typeof(CurseRemoveBoonEffect), new CurseRemoveBoonEffect(boon.displayEffects, 99));
        boon.name = TextManager.getTextManager().GetText("GodBoon_GlowingGuardian_Enlighten_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_GlowingGuardian_Enlighten_Description");
        // repeatable is never set for this boon, so it keeps the BoonInfo default.
        boon.used = false;
        boons.Add(boon);

        //Worship Thera
        worshipBoon.cost = 0;
        worshipBoon.boonEventType = null;
        worshipBoon.displayEffects = new BoonEffectManager();
        worshipBoon.name = TextManager.getTextManager().GetText("God_Worship");
        worshipBoon.description = TextManager.getTextManager().GetText("GodWorship_GlowingGuardian");
        worshipBoon.used = false;
    }

    public override void InvokePunishment()
    {
        // Assigned before the base call so that the call has this god's text.
        punishMessage = TextManager.getTextManager().GetText("GodPunish_GlowingGuardian");

        //punishment message and sound effect
        base.InvokePunishment();

        //code to remove items
        List<InventoryItem> items = new List<InventoryItem>();
        // Items are gathered first and removal events are added only after the scan ends, so none
        // is added while GetAllItems is being enumerated.
        foreach (InventoryItem item in GameManager.player.Inventory.GetAllItems())
        {
            // A bitwise test on the type flags: an item is taken only if its Quest bit is clear.
            // An item with Quest combined with any other flag is therefore kept.
            if ((item.ItemType & InventoryItemType.Quest) == 0)
            {
                items.Add(item);
            }
        }
        foreach (InventoryItem item in items)
        {
            // One removal event per collected item. An empty inventory, or one holding only quest
            // items, adds none, but the refresh below is still added.
            EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, item));
        }

        EventManager.AddEvent(new UIRefreshPanelsEvent());
    }

}
