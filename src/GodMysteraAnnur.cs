/*
 * Defines one god by filling GodBase fields in its constructor: localized name and description
 * from TextManager, a handler type, display numbers, a glow colour, five boons added to boons in
 * order, and the worship boon. Each boon gets its own BoonEffectManager, and effect instances are
 * constructed with that manager as their first argument. InvokePunishment sets this god's punish
 * message, runs the base punishment, then gives every enemy on every grid level a physical and a
 * magic resist effect.
 */
using UnityEngine;

public class GodMysteraAnnur : GodBase {
    /// <summary>
    /// Name, description and codex texts are fetched once here, so the god keeps whatever
    /// TextManager returns at construction time.
    /// </summary>
    public GodMysteraAnnur() : base(TextManager.getTextManager().GetText("GodName_MysteraAnnur"), TextManager.getTextManager().GetText("GodDesc_MysteraAnnur"), typeof(MysteraAnnurHandler)) {
        spriteNumber = 16392;
        portraitNum = 18436;
        // Glow colour in 0–1 RGBA, fully opaque.
        glowColor = new Color(0.5922f, 0.00784f, 0.9255f, 1f);
        punishCodex = TextManager.getTextManager().GetText("GodPunishCodex_MysteraAnnur");
		//Magic
        BoonInfo newBoon1 = new BoonInfo();
		newBoon1.cost = 5;
		// Magic is repeatable with costIncrease 20, the only boon in this god given a nonzero
		// costIncrease explicitly.
		newBoon1.boonEventType = typeof(BoonMagicEvent);
        newBoon1.displayEffects = new BoonEffectManager();
        // Effects that carry an amount go through AddEffectInstance with a built instance;
        // type-only effects use AddEffect.
        newBoon1.displayEffects.AddEffectInstance(typeof(MaxMPBoonEffect), new MaxMPBoonEffect(newBoon1.displayEffects, 1));
        newBoon1.name = TextManager.getTextManager().GetText("GodBoon_MysteraAnnur_Magic_Name");
        newBoon1.description = TextManager.getTextManager().GetText("GodBoon_MysteraAnnur_Magic_Description");
        newBoon1.used = false;
        newBoon1.repeatable = true;
        newBoon1.costIncrease = 20;
		boons.Add(newBoon1);
		//Refreshment
		BoonInfo newBoon2 = new BoonInfo();
		newBoon2.cost = 50;
		newBoon2.boonEventType = typeof(BoonRefreshmentEvent);
        newBoon2.displayEffects = new BoonEffectManager();
        newBoon2.displayEffects.AddEffect(typeof(RefreshmentEffect));
        newBoon2.name = TextManager.getTextManager().GetText("GodBoon_MysteraAnnur_Refreshment_Name");
        newBoon2.description = TextManager.getTextManager().GetText("GodBoon_MysteraAnnur_Refreshment_Description");
        newBoon2.used = false;
        // Refreshment, Flames and Mana Leak leave costIncrease unset, so each keeps BoonInfo's
        // default for that field.
        newBoon2.repeatable = false;
		boons.Add(newBoon2);
		//Flames
		BoonInfo newBoon3 = new BoonInfo();
		newBoon3.cost = 20;
		newBoon3.boonEventType = typeof(BoonFlamesEvent);
        newBoon3.displayEffects = new BoonEffectManager();
        newBoon3.displayEffects.AddEffect(typeof(FlamesBoonEffect));
		// Flames lists two effects on one manager: the flame effect by type and an attack bonus
		// instance of -50.
		newBoon3.displayEffects.AddEffectInstance(typeof(AttackBonusBoonEffect), new AttackBonusBoonEffect(newBoon3.displayEffects, -50));
        newBoon3.name = TextManager.getTextManager().GetText("GodBoon_MysteraAnnur_Flames_Name");
        newBoon3.description = TextManager.getTextManager().GetText("GodBoon_MysteraAnnur_Flames_Description");
        newBoon3.used = false;
        newBoon3.repeatable = false;
		boons.Add(newBoon3);
		//Weakening
		BoonInfo newBoon4 = new BoonInfo();
		newBoon4.cost = 30;
		newBoon4.boonEventType = typeof(BoonWeakeningEvent);
		newBoon4.displayEffects = new BoonEffectManager();
		// Weakening shows two -10 effects on the same manager, and it is repeatable with
		// costIncrease set explicitly to 0.
		newBoon4.displayEffects.AddEffectInstance(typeof(MagicResistBoonEffect), new MagicResistBoonEffect(newBoon4.displayEffects, -10));
		newBoon4.displayEffects.AddEffectInstance(typeof(MonsterMRBoonEffect), new MonsterMRBoonEffect(newBoon4.displayEffects, -10));
        newBoon4.name = TextManager.getTextManager().GetText("GodBoon_MysteraAnnur_Weakening_Name");
        newBoon4.description = TextManager.getTextManager().GetText("GodBoon_MysteraAnnur_Weakening_Description");
        newBoon4.used = false;
        newBoon4.repeatable = true;
        newBoon4.costIncrease = 0;
        boons.Add(newBoon4);
        //Mana Leak
		BoonInfo newBoon5 = new BoonInfo();
		newBoon5.cost = 60;
		newBoon5.boonEventType = typeof(BoonManaLeakEvent);
        newBoon5.displayEffects = new BoonEffectManager();
        newBoon5.displayEffects.AddEffect(typeof(MysticBalanceEffect));
        newBoon5.name = TextManager.getTextManager().GetText("GodBoon_MysteraAnnur_ManaLeak_Name");
        newBoon5.description = TextManager.getTextManager().GetText("GodBoon_MysteraAnnur_ManaLeak_Description");
        newBoon5.used = false;
        newBoon5.repeatable = false;
        boons.Add(newBoon5);
		//Worship
		worshipBoon.cost = 0;
        worshipBoon.boonEventType = null;
        worshipBoon.displayEffects = new BoonEffectManager();
        worshipBoon.name = TextManager.getTextManager().GetText("God_Worship");
        worshipBoon.description = TextManager.getTextManager().GetText("GodWorship_MysteraAnnur");
        worshipBoon.used = false;
        worshipBoon.repeatable = false;
    }

    public override void InvokePunishment() {
		// The message is set before base.InvokePunishment, so anything there that reads
		// punishMessage sees this god's text.
		punishMessage = TextManager.getTextManager().GetText("GodPunish_MysteraAnnur");	
        base.InvokePunishment();
		// Every cell of every level in GridStack is visited; a cell for which GetEnemy returns
		// null has no enemy and is skipped.
		foreach(GridLevel level in GameManager.gridManager.GridStack) {
			for (int xIndex = 0; xIndex < level.xBlocks; xIndex++) {
                for (int yIndex = 0; yIndex < level.yBlocks; yIndex++) {
                    EnemyBase currEnem = level.GetEnemy(xIndex,yIndex);
                    if (currEnem != null) {
						// Each enemy found gets both resist effects, each built on that enemy's
						// own Effects manager.
						currEnem.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(currEnem.Effects, 15, 100));
						currEnem.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(currEnem.Effects, 15, 100));
					}
				}
			}
		}
    }
}
