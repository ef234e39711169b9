/**********************************************************************
 * Description:	All of Binlor's blessings
 * *******************************************************************/

using UnityEngine;

/// <summary>
/// Defines one god as data: the constructor fills the inherited boons list with five priced boons
/// and fills in the worship entry, each with its own effect manager. InvokePunishment then applies
/// this god's penalty after the shared base step.
/// </summary>
public class GodBinlor : GodBase
{  
    /// <summary>
    /// Name and description are looked up through TextManager by key before the body runs, and
    /// BinlorHandler is passed as a type rather than an instance, so the base decides when and how
    /// to create it.
    /// </summary>
    public GodBinlor() : base(TextManager.getTextManager().GetText("GodName_Binlor"), TextManager.getTextManager().GetText("GodDesc_Binlor"), typeof(BinlorHandler))
    {
        spriteNumber = 16386;
        portraitNum = 18433;
        // RGBA components run from 0 to 1; this is a fully opaque mid grey.
        glowColor = new Color(0.5f, 0.5f, 0.5f, 1);
        punishCodex = TextManager.getTextManager().GetText("GodPunishCodex_Binlor");

        //Binlor's Blessings
        BoonInfo boon;

        //StoneSoup: 35 Exp: wall-blasting glyph
        boon = new BoonInfo();
        // A fresh BoonInfo is made for every boon, so values set on the previous one, such as
        // repeatable, cannot carry over into this one.
        boon.cost = 35;
        // Only the event class is stored and no event object is built, so nothing fires while the
        // god is being constructed.
        boon.boonEventType = typeof(BoonStoneSoupEvent);
        boon.displayEffects = new BoonEffectManager();
        // AddEffect registers by type alone, while AddEffectInstance below also passes a built
        // instance carrying a number; this glyph effect gets no number.
        boon.displayEffects.AddEffect(typeof(WallBlastGlyphBoonEffect));
        boon.name = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneSoup_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneSoup_Description");
        // repeatable is never set for this boon, so it keeps the BoonInfo default.
        boon.used = false;
        boons.Add(boon);

        //StoneSkin: 15 Exp, wall wipe, stone skin, magic res
        boon = new BoonInfo();
        boon.cost = 15;
        boon.boonEventType = typeof(BoonStoneSkinEvent);
        boon.displayEffects = new BoonEffectManager();
        // Each instance is built with the same manager it is added to. The wall wipe receives 3
        // here, against 10, 20 and 15 in the later Stone boons.
        boon.displayEffects.AddEffectInstance(typeof(WallWipeBoonEffect), new WallWipeBoonEffect(boon.displayEffects, 3));
        boon.displayEffects.AddEffect(typeof(StoneSkinBoonEffect));
        boon.displayEffects.AddEffectInstance(typeof(MagicResistBoonEffect), new MagicResistBoonEffect(boon.displayEffects, 3));
        boon.name = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneSkin_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneSkin_Description");
        boon.used = false;
        // Marked repeatable, unlike StoneForm and StoneFist below, which are explicitly set to
        // false.
        boon.repeatable = true;
        boons.Add(boon);

        //StoneForm: 25 Exp wall wipe, some extra damage, magic res
        boon = new BoonInfo();
        boon.cost = 25;
        boon.boonEventType = typeof(BoonStoneFormEvent);
        boon.displayEffects = new BoonEffectManager();
        boon.displayEffects.AddEffectInstance(typeof(WallWipeBoonEffect), new WallWipeBoonEffect(boon.displayEffects, 10));
        boon.displayEffects.AddEffect(typeof(StoneformDamageBoonEffect));
        boon.displayEffects.AddEffectInstance(typeof(MagicResistBoonEffect), new MagicResistBoonEffect(boon.displayEffects, 5));
        boon.name = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneForm_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneForm_Description");
        boon.used = false;
        boon.repeatable = false;
        boons.Add(boon);

        //StoneFist: 40 Exp wall wipe, stone fist, magic res
        boon = new BoonInfo();
        boon.cost = 40;
        boon.boonEventType = typeof(BoonStoneFistEvent);
        boon.displayEffects = new BoonEffectManager();
        boon.displayEffects.AddEffectInstance(typeof(WallWipeBoonEffect), new WallWipeBoonEffect(boon.displayEffects, 20));
        boon.displayEffects.AddEffect(typeof(StoneFistBoonEffect));
        boon.displayEffects.AddEffectInstance(typeof(MagicResistBoonEffect), new MagicResistBoonEffect(boon.displayEffects, 5));
        boon.name = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneFist_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneFist_Description");
        boon.used = false;
        boon.repeatable = false;
        boons.Add(boon);        

        //StoneHeart: 10 Exp Gain Stone Heart, wall wipe, magic res
        boon = new BoonInfo();
        boon.cost = 10;
        boon.boonEventType = typeof(BoonStoneHeartEvent);
        boon.displayEffects = new BoonEffectManager();
        boon.displayEffects.AddEffectInstance(typeof(WallWipeBoonEffect), new WallWipeBoonEffect(boon.displayEffects, 15));
        boon.displayEffects.AddEffect(typeof(StoneHeartBoonEffect));
        boon.displayEffects.AddEffectInstance(typeof(MagicResistBoonEffect), new MagicResistBoonEffect(boon.displayEffects, 3));
        boon.name = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneHeart_Name");
        boon.description = TextManager.getTextManager().GetText("GodBoon_Binlor_StoneHeart_Description");
        boon.used = false;
        boon.repeatable = true;
        boons.Add(boon);

        //Worship Binlor
        worshipBoon.cost = 0;
        // worshipBoon is only filled in here and never created, so it must already exist when this
        // body runs. Unlike the boons above, it names no event type.
        worshipBoon.boonEventType = null;
        // It gets an empty effect manager, so the worship entry lists no effects for this god.
        worshipBoon.displayEffects = new BoonEffectManager();                                
        worshipBoon.name = TextManager.getTextManager().GetText("God_Worship");
        worshipBoon.description = TextManager.getTextManager().GetText("GodWorship_Binlor");
        worshipBoon.used = false;
        worshipBoon.repeatable = false;
    }    

    public override void InvokePunishment()
    {
        // Assigned before the base call so that the call finds Binlor's text in punishMessage.
        punishMessage = TextManager.getTextManager().GetText("GodPunish_Binlor");

        //punishment message and sound effect
        base.InvokePunishment();

        //code to remove physical and magic resistance
        PhysicalResistEffect physicalResistEffect = new PhysicalResistEffect(GameManager.player.Effects, 50, GameManager.player.MaxResistance);
        // A new instance is built only to be passed to RemoveEffectInstance together with its
        // type. It is created against the player's own effect manager with 50 and the player's
        // MaxResistance.
        GameManager.player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), physicalResistEffect);
        MagicResistEffect magicResEffect = new MagicResistEffect(GameManager.player.Effects, 50, GameManager.player.MaxResistance);
        // Magic resistance is handled the same way, after physical resistance. Unlike the other
        // punishments here, no UI refresh event is queued afterwards.
        GameManager.player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), magicResEffect);
        
    }    
}
