/*
 * Defines a god with five boons and a worship boon that shows a first-strike glyph effect, and
 * keeps two public enemy lists created empty at construction. InvokePunishment sets the punish
 * message and runs the base punishment. It then gives every enemy on every grid level
 * FirstStrikeEffect and WeakenStrikeEffect unless the enemy already has them. Last, it strips
 * PoisonStrikeEffect and DodgeEffect from the player if present, the same effects the Poison and
 * Dodging boons show.
 */
using UnityEngine;
using System.Collections.Generic;

public class GodTikkiTooki : GodBase {
	/// <summary>
	/// Created in the constructor, so both lists are non-null on a new instance.
	/// </summary>
	public List<EnemyBase> enemyDealtDamage;
    public List<EnemyBase> enemyPoisoned;
	
    public GodTikkiTooki() : base(TextManager.getTextManager().GetText("GodName_TikkiTooki"), TextManager.getTextManager().GetText("GodDesc_TikkiTooki"), typeof(TikkiTookiHandler)) {
		enemyDealtDamage = new List<EnemyBase>();
        enemyPoisoned = new List<EnemyBase>();
        spriteNumber = 16390;
        portraitNum = 18435;
        // Glow colour in 0–1 RGBA, fully opaque.
        glowColor = new Color(0.9255f, 0.8745f, 0.00784f, 1f);
        punishCodex = TextManager.getTextManager().GetText("GodPunishCodex_TikkiTooki");
        // Tribute
        BoonInfo newBoon1 = new BoonInfo();
        // Tribute costs 0 and is repeatable with no costIncrease set, so it keeps BoonInfo's
        // default for that field.
        newBoon1.cost = 0;
        newBoon1.boonEventType = typeof(BoonTributeEvent);
        newBoon1.displayEffects = new BoonEffectManager();
        // The gold amount is negative and the piety amount positive.
        newBoon1.displayEffects.AddEffectInstance(typeof(GoldBoonEffect), new GoldBoonEffect(newBoon1.displayEffects, -15));
        newBoon1.displayEffects.AddEffectInstance(typeof(PietyBoonEffect), new PietyBoonEffect(newBoon1.displayEffects, 10));
        newBoon1.name = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Tribute_Name");
        newBoon1.description = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Tribute_Description");
        newBoon1.used = false;
        newBoon1.repeatable = true;
        boons.Add(newBoon1);
		// Learning
		BoonInfo newBoon2 = new BoonInfo();
        newBoon2.cost = 25;
        newBoon2.boonEventType = typeof(BoonLearningEvent);
        newBoon2.displayEffects = new BoonEffectManager();
        // Learning and Dodging both show +10 gold beside their main effect.
        newBoon2.displayEffects.AddEffectInstance(typeof(GoldBoonEffect), new GoldBoonEffect(newBoon2.displayEffects, 10));
        newBoon2.displayEffects.AddEffect(typeof(LearningEffect));
        newBoon2.name = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Learning_Name");
        newBoon2.description = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Learning_Description");
        newBoon2.used = false;
        newBoon2.repeatable = true;
        // Learning's costIncrease of 25 equals its starting cost.
        newBoon2.costIncrease = 25;
        boons.Add(newBoon2);
		// Dodging
		BoonInfo newBoon3 = new BoonInfo();
        newBoon3.cost = 25;
        newBoon3.boonEventType = typeof(BoonDodgingEvent);
        newBoon3.displayEffects = new BoonEffectManager();
        newBoon3.displayEffects.AddEffectInstance(typeof(GoldBoonEffect), new GoldBoonEffect(newBoon3.displayEffects, 10));
        // The DodgeEffect of 10 shown here is the kind of effect InvokePunishment later removes
        // from the player.
        newBoon3.displayEffects.AddEffectInstance(typeof(DodgeEffect), new DodgeEffect(newBoon3.displayEffects, 10));
        newBoon3.name = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Dodging_Name");
        newBoon3.description = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Dodging_Description");
        newBoon3.used = false;
        newBoon3.repeatable = false;
        boons.Add(newBoon3);
		// Poison
		BoonInfo newBoon4 = new BoonInfo();
        newBoon4.cost = 50;
        newBoon4.boonEventType = typeof(BoonPoisonEvent);
        newBoon4.displayEffects = new BoonEffectManager();
        // PoisonStrikeEffect is shown by type only; punishment removes the same type from the
        // player.
        newBoon4.displayEffects.AddEffect(typeof(PoisonStrikeEffect));
        newBoon4.name = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Poison_Name");
        newBoon4.description = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Poison_Description");
        newBoon4.used = false;
        newBoon4.repeatable = false;
		boons.Add(newBoon4);
		// Reflex
		BoonInfo newBoon5 = new BoonInfo();
        newBoon5.cost = 35;
        newBoon5.boonEventType = typeof(BoonReflexEvent);
        newBoon5.displayEffects = new BoonEffectManager();
        // Reflex pairs losing a health potion with gaining the item keyed
        // InvItemName_ReflexPlusDodge, and it is repeatable.
        newBoon5.displayEffects.AddEffect(typeof(LoseHealthPotionBoonEffect));
        newBoon5.displayEffects.AddEffectInstance(typeof(GainItemBoonEffect), new GainItemBoonEffect(newBoon5.displayEffects, "InvItemName_ReflexPlusDodge"));
        newBoon5.name = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Reflex_Name");
        newBoon5.description = TextManager.getTextManager().GetText("GodBoon_TikkiTooki_Reflex_Description");
        newBoon5.used = false;
        newBoon5.repeatable = true;
        boons.Add(newBoon5);
		// Worship
        worshipBoon.cost = 0;
        worshipBoon.boonEventType = null;
        worshipBoon.displayEffects = new BoonEffectManager();
        // Unlike the other gods in these files, this worship boon shows an effect; repeatable is
        // not assigned here.
        worshipBoon.displayEffects.AddEffect(typeof(FirstStrikeGlyphBoonEffect));
        worshipBoon.name = TextManager.getTextManager().GetText("God_Worship");
        worshipBoon.description = TextManager.getTextManager().GetText("GodWorship_TikkiTooki");
        worshipBoon.used = false;
    }
	
    public override void InvokePunishment() {
        punishMessage = TextManager.getTextManager().GetText("GodPunish_TikkiTooki");
        // The message is set before the base call, so anything there that reads punishMessage sees
        // this god's text.
        base.InvokePunishment();
		//Add effect status to all enemies
		foreach(GridLevel level in GameManager.gridManager.GridStack) {
			for (int xIndex = 0; xIndex < level.xBlocks; xIndex++) {
                for (int yIndex = 0; yIndex < level.yBlocks; yIndex++) {
                    EnemyBase currEnem = level.GetEnemy(xIndex,yIndex);
                    if (currEnem != null) {
                        // CheckEffect runs first, so an enemy that already carries an effect is
                        // not passed to AddEffect for it again when punishment repeats.
                        if (!currEnem.Effects.CheckEffect(typeof(FirstStrikeEffect))) {
                            currEnem.Effects.AddEffect(typeof(FirstStrikeEffect));
                        }
                        if (!currEnem.Effects.CheckEffect(typeof(WeakenStrikeEffect))) {
                            currEnem.Effects.AddEffect(typeof(WeakenStrikeEffect));
                        }
                    }
				}
			}
		}
	    //Remove boon effects
	    if (GameManager.player.Effects.CheckEffect(typeof(PoisonStrikeEffect))) {
            // Each removal is guarded by CheckEffect, so a player without the effect is left
            // untouched.
            GameManager.player.Effects.RemoveEffect(typeof(PoisonStrikeEffect));
	    }
        if (GameManager.player.Effects.CheckEffect(typeof(DodgeEffect))) {
            // The cast is valid only because CheckEffect has just confirmed a DodgeEffect. Its
            // dodgePercentage is read so that the instance passed for removal carries the same
            // amount, for example 10 from the Dodging boon.
            DodgeEffect dodge = (DodgeEffect)GameManager.player.Effects.GetEffectInstance(typeof(DodgeEffect));
            GameManager.player.Effects.RemoveEffectInstance(typeof(DodgeEffect), new DodgeEffect(GameManager.player.Effects, dodge.dodgePercentage));      
        }   
    }
}
