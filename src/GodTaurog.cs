/*
 * Defines a god with four equipment boons, one repeatable Unstoppable boon and the worship boon.
 * Each equipment boon shows a -1 max MP effect, a +5 attack bonus and an item gain given by an
 * item-name key. InvokePunishment sets the punish message and runs the base punishment. It then
 * lowers the player's BonusDamagePercentage by punishPercent, gives every enemy on every grid
 * level a magic resist effect, and finally sets punishPercent back to 40.
 */
using UnityEngine;

public class GodTaurog : GodBase {
    /// <summary>
    /// Percentage removed from the player's bonus damage when punished. It is public, so other code
    /// may change it before InvokePunishment, but it is reset to 40 afterwards.
    /// </summary>
    public int punishPercent;
    public GodTaurog() : base(TextManager.getTextManager().GetText("GodName_Taurog"), TextManager.getTextManager().GetText("GodDesc_Taurog"), typeof(TaurogHandler)) {
        spriteNumber = 16396;
        portraitNum = 18438;
        // Glow colour in 0–1 RGBA, fully opaque.
        glowColor = new Color(0.9255f, 0.49f, 0.00784f, 1f);
        punishCodex = TextManager.getTextManager().GetText("GodPunishCodex_Taurog");
        // Starting value; InvokePunishment restores the same 40 after each use.
        punishPercent = 40;
		// Taurog Blade
		BoonInfo newBoon1 = new BoonInfo();
        // Blade costs 20 while the other three pieces cost 25; all four show the same three
        // effects and differ only in the item key.
        newBoon1.cost = 20;
        newBoon1.boonEventType = typeof(BoonTaurogBladeEvent);
        newBoon1.displayEffects = new BoonEffectManager();
        newBoon1.displayEffects.AddEffectInstance(typeof(MaxMPBoonEffect), new MaxMPBoonEffect(newBoon1.displayEffects, -1));
        newBoon1.displayEffects.AddEffectInstance(typeof(AttackBonusBoonEffect), new AttackBonusBoonEffect(newBoon1.displayEffects, 5));
        // The item is named by a raw key string passed straight in, not by text fetched from
        // TextManager.
        newBoon1.displayEffects.AddEffectInstance(typeof(GainItemBoonEffect), new GainItemBoonEffect(newBoon1.displayEffects, "InvItemName_TaurogBlade"));
        newBoon1.name = TextManager.getTextManager().GetText("GodBoon_Taurog_Blade_Name");
        newBoon1.description = TextManager.getTextManager().GetText("GodBoon_Taurog_Blade_Description");
        newBoon1.used = false;
        // None of the four equipment boons is repeatable, and none sets costIncrease.
        newBoon1.repeatable = false;
		boons.Add(newBoon1);
		// Taurog Shield
		BoonInfo newBoon2 = new BoonInfo();
        newBoon2.cost = 25;
        newBoon2.boonEventType = typeof(BoonTaurogShieldEvent);
        newBoon2.displayEffects = new BoonEffectManager();
        newBoon2.displayEffects.AddEffectInstance(typeof(MaxMPBoonEffect), new MaxMPBoonEffect(newBoon2.displayEffects, -1));
        newBoon2.displayEffects.AddEffectInstance(typeof(AttackBonusBoonEffect), new AttackBonusBoonEffect(newBoon2.displayEffects, 5));
        newBoon2.displayEffects.AddEffectInstance(typeof(GainItemBoonEffect), new GainItemBoonEffect(newBoon2.displayEffects, "InvItemName_TaurogShield"));
        newBoon2.name = TextManager.getTextManager().GetText("GodBoon_Taurog_Shield_Name");
        newBoon2.description = TextManager.getTextManager().GetText("GodBoon_Taurog_Shield_Description");
        newBoon2.used = false;
        newBoon2.repeatable = false;
        // Shield, Helmet and Armour share cost 25 and the same -1 max MP and +5 attack effects.
        boons.Add(newBoon2);
		// Taurog Helmet
		BoonInfo newBoon3 = new BoonInfo();
        newBoon3.cost = 25;
        newBoon3.boonEventType = typeof(BoonTaurogHelmetEvent);
        newBoon3.displayEffects = new BoonEffectManager();
        newBoon3.displayEffects.AddEffectInstance(typeof(MaxMPBoonEffect), new MaxMPBoonEffect(newBoon3.displayEffects, -1));
        newBoon3.displayEffects.AddEffectInstance(typeof(AttackBonusBoonEffect), new AttackBonusBoonEffect(newBoon3.displayEffects, 5));
        newBoon3.displayEffects.AddEffectInstance(typeof(GainItemBoonEffect), new GainItemBoonEffect(newBoon3.displayEffects, "InvItemName_TaurogHelmet"));
        newBoon3.name = TextManager.getTextManager().GetText("GodBoon_Taurog_Helmet_Name");
        newBoon3.description = TextManager.getTextManager().GetText("GodBoon_Taurog_Helmet_Description");
        newBoon3.used = false;
        newBoon3.repeatable = false;
        boons.Add(newBoon3);
		// Taurog Armour
		BoonInfo newBoon4 = new BoonInfo();
        newBoon4.cost = 25;
        newBoon4.boonEventType = typeof(BoonTaurogArmourEvent);
        newBoon4.displayEffects = new BoonEffectManager();
        newBoon4.displayEffects.AddEffectInstance(typeof(MaxMPBoonEffect), new MaxMPBoonEffect(newBoon4.displayEffects, -1));
        newBoon4.displayEffects.AddEffectInstance(typeof(AttackBonusBoonEffect), new AttackBonusBoonEffect(newBoon4.displayEffects, 5));
        newBoon4.displayEffects.AddEffectInstance(typeof(GainItemBoonEffect), new GainItemBoonEffect(newBoon4.displayEffects, "InvItemName_TaurogArmour"));
        newBoon4.name = TextManager.getTextManager().GetText("GodBoon_Taurog_Armour_Name");
        newBoon4.description = TextManager.getTextManager().GetText("GodBoon_Taurog_Armour_Description");
        newBoon4.used = false;
        newBoon4.repeatable = false;  
		boons.Add(newBoon4); 
		// Unstoppable
		BoonInfo newBoon5 = new BoonInfo();
        // Unstoppable is the only repeatable boon in this god, with costIncrease 10.
        newBoon5.cost = 20;
        newBoon5.boonEventType = typeof(BoonFuryEvent);
        newBoon5.displayEffects = new BoonEffectManager();
        // Shows a single DeathProtectionEffect, added by type without an amount.
        newBoon5.displayEffects.AddEffect(typeof(DeathProtectionEffect));
        newBoon5.name = TextManager.getTextManager().GetText("GodBoon_Taurog_Unstoppable_Name");
        newBoon5.description = TextManager.getTextManager().GetText("GodBoon_Taurog_Unstoppable_Description");
        newBoon5.used = false;
        newBoon5.repeatable = true;
        newBoon5.costIncrease = 10;
        boons.Add(newBoon5);
		// Worship
		worshipBoon.cost = 0;
        worshipBoon.boonEventType = null;
        worshipBoon.displayEffects = new BoonEffectManager();
        worshipBoon.name = TextManager.getTextManager().GetText("God_Worship");
        worshipBoon.description = TextManager.getTextManager().GetText("GodWorship_Taurog");
        worshipBoon.used = false;
        worshipBoon.repeatable = false;
    }

    public override void InvokePunishment() {
		// The message is set before the base call, so anything there that reads punishMessage sees
		// this god's text.
		punishMessage = TextManager.getTextManager().GetText("GodPunish_Taurog");	
        base.InvokePunishment();
		// Example: with BonusDamagePercentage at 0 and punishPercent at 40, the player ends at
		// -40. Each further punishment subtracts again, because nothing here restores the old
		// value.
		GameManager.player.BonusDamagePercentage -= punishPercent;
		// Scans every cell of every level in GridStack; only cells where GetEnemy returns an enemy
		// get the effect.
		foreach(GridLevel level in GameManager.gridManager.GridStack) {
			for (int xIndex = 0; xIndex < level.xBlocks; xIndex++) {
                for (int yIndex = 0; yIndex < level.yBlocks; yIndex++) {
                    EnemyBase currEnem = level.GetEnemy(xIndex,yIndex);
                    if (currEnem != null) {
						// Each enemy found gets a magic resist instance built on its own Effects
						// manager.
						currEnem.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(currEnem.Effects, 10, 100));
					}
				}
			}
		}
		// Resetting after use means a changed punishPercent affects only one punishment.
		punishPercent = 40;
    }
}
