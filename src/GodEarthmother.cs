/**********************************************************************
 * Description:	All of Devora's blessings
 * *******************************************************************/

using UnityEngine;

/// <summary>
/// Defines a god as data: five boons, each costing 5 Exp, and a worship entry that carries one
/// glyph effect. InvokePunishment sets the message, runs the base step, then queues repeated
/// corrosion on the player and a UI refresh.
/// </summary>
public class GodEarthmother : GodBase
{
    public GodEarthmother() : base(TextManager.getTextManager().GetText("GodName_Earthmother"), TextManager.getTextManager().GetText("GodDesc_Earthmother"), typeof(EarthmotherHandler))
    {
        spriteNumber = 16388;
        portraitNum = 18434;
        // Opaque green with a small blue component.
        glowColor = new Color(0, 0.8f, 0.0274f, 1);
        punishCodex = TextManager.getTextManager().GetText("GodPunishCodex_Earthmother");

        //Devora's Blessings
        BoonInfo boon;

        //5 Exp:  projects Plantation that will convert the trap glyphs into sprout
        boon = new BoonInfo();
        // All five boons start at 5. They differ in costIncrease: 5 for Clearance, 3 for
        // Greenblood and VineForm, and none set for Plantation and Entangle.
        boon.cost = 5;
        boon.boonEventType = typeof(BoonPlantationEvent);
        boon.displayEffects = new BoonEffectManager();
        // Two effects are registered by type only, in this order.
        boon.displayEffects.AddEffect(typeof(PlantationGrowBoonEffect));
        boon.displayEffects.AddEffect(typeof(PlantationGainBoonEffect));
        boon.name = TextManager.getTextManager().GetText("GodBoon_Earthmother_Plantation_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_Earthmother_Plantation_Description");
        boon.used = false;
        boon.repeatable = true;
        boons.Add(boon);

        //5 Exp:  projects Clearance that will convert the curse glyphs into thicket and add mana to the nearest sprout/thicket
        boon = new BoonInfo();
        boon.cost = 5;
        boon.boonEventType = typeof(BoonClearanceEvent);
        boon.displayEffects = new BoonEffectManager();
        boon.displayEffects.AddEffect(typeof(ClearanceBoonEffect));
        boon.displayEffects.AddEffect(typeof(ClearanceManaBoonEffect));
        boon.name = TextManager.getTextManager().GetText("GodBoon_Earthmother_Clearance_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_Earthmother_Clearance_Description");
        boon.used = false;
        boon.repeatable = true;
        boon.costIncrease = 5;
        boons.Add(boon);

        //5 Exp:  projects thicket plants around the player, corrode enemies, remove curses
        boon = new BoonInfo();
        boon.cost = 5;
        boon.boonEventType = typeof(BoonGreenbloodEvent);
        boon.displayEffects = new BoonEffectManager();
        // PlantBoonEffect is reused by three boons with different numbers: 3 here, 5 for Entangle
        // and 2 for VineForm.
        boon.displayEffects.AddEffectInstance(typeof(PlantBoonEffect), new PlantBoonEffect(boon.displayEffects, 3));
        boon.displayEffects.AddEffect(typeof(CorrosionBoonEffect));
        boon.displayEffects.AddEffect(typeof(CurseRemoveBoonEffect));
        boon.name = TextManager.getTextManager().GetText("GodBoon_Earthmother_Greenblood_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_Earthmother_Greenblood_Description");
        boon.used = false;
        boon.repeatable = true;
        boon.costIncrease = 3;
        boons.Add(boon);

        //5 Exp:  projects Entangle plants that will entangle all nearby enemies
        boon = new BoonInfo();
        boon.cost = 5;
        boon.boonEventType = typeof(BoonEntangleEvent);
        boon.displayEffects = new BoonEffectManager();
        boon.displayEffects.AddEffectInstance(typeof(PlantBoonEffect), new PlantBoonEffect(boon.displayEffects, 5));
        boon.displayEffects.AddEffect(typeof(EntangleBoonEffect));
        boon.name = TextManager.getTextManager().GetText("GodBoon_Earthmother_Entangle_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_Earthmother_Entangle_Description");
        boon.used = false;
        boon.repeatable = true;
        boons.Add(boon);

        //5 Exp:  damage reduction, projects thicket plants, max hp + 4 
        boon = new BoonInfo();
        boon.cost = 5;
        boon.boonEventType = typeof(BoonVineFormEvent);
        boon.displayEffects = new BoonEffectManager();
        boon.displayEffects.AddEffectInstance(typeof(PlantBoonEffect), new PlantBoonEffect(boon.displayEffects, 2));
        // DamageReductionEffect is added by type to a boon's display manager alongside the
        // BoonEffect classes.
        boon.displayEffects.AddEffect(typeof(DamageReductionEffect));
        // MaxHPGainBoonEffect receives 4, the same value Thera's Absolution passes.
        boon.displayEffects.AddEffectInstance(typeof(MaxHPGainBoonEffect), new MaxHPGainBoonEffect(boon.displayEffects, 4));
        boon.name = TextManager.getTextManager().GetText("GodBoon_Earthmother_VineForm_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_Earthmother_VineForm_Description");
        boon.used = false;
        boon.repeatable = true;
        boon.costIncrease = 3;
        boons.Add(boon);

        //Worship Devora
        worshipBoon.cost = 0;
        worshipBoon.boonEventType = null;
        worshipBoon.displayEffects = new BoonEffectManager();
        // Unlike the other worship entries in this document, this one lists an effect, while still
        // naming no event type.
        worshipBoon.displayEffects.AddEffect(typeof(PetrifyGlyphBoonEffect));
        worshipBoon.name = TextManager.getTextManager().GetText("God_Worship");
        worshipBoon.description = TextManager.getTextManager().GetText("GodWorship_Earthmother");
        worshipBoon.used = false;
    }

    public override void InvokePunishment()
    {
        // Assigned before the base call so that the call has this god's text.
        punishMessage = TextManager.getTextManager().GetText("GodPunish_Earthmother");

        //punishment message and sound effect
        base.InvokePunishment();

        //code to corrode player
        for(int i = 0; i < 5; i++)
        {
            // Five separate corrosion events are added, one per pass, rather than one event with a
            // count. Each is given the player and null as its second argument.
            EventManager.AddEvent(new PlayerCorrosionEvent(GameManager.player, null));
        }        

        // Added after the five corrosion events.
        EventManager.AddEvent(new UIRefreshPanelsEvent());
    }

}
