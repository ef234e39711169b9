/*
 * Defines a god with six boons and the worship boon, all configured through GodBase fields set in
 * the constructor. Each boon pairs an event type with its own BoonEffectManager of effects, and
 * the boons are added in the order listed, which fixes their positions in boons. Every boon costs
 * 0 and none is repeatable. There is no InvokePunishment override, so punishment for this god goes
 * through GodBase alone.
 */
using UnityEngine;

public class GodPactmaker : GodBase {
    public GodPactmaker() : base(TextManager.getTextManager().GetText("GodName_Pactmaker"), TextManager.getTextManager().GetText("GodDesc_Pactmaker"), typeof(PactmakerHandler)) {
        spriteNumber = 16394;
        portraitNum = 18437;
        // Opaque black glow, with all RGB channels at 0.
        glowColor = new Color(0f, 0f, 0f, 1f);
        punishCodex = TextManager.getTextManager().GetText("GodPunishCodex_PactMaker");
		// Scholar Pact
		BoonInfo newBoon1 = new BoonInfo();
        // Pacts cost 0 and costIncrease is never set, so each keeps BoonInfo's default for that
        // field.
        newBoon1.cost = 0;
        newBoon1.boonEventType = typeof(BoonScholarPactEvent);
        newBoon1.displayEffects = new BoonEffectManager();
        // Only the type is passed, because these pact effects are built without an amount.
        newBoon1.displayEffects.AddEffect(typeof(ScholarPactEffect));
        newBoon1.name = TextManager.getTextManager().GetText("GodBoon_Pactmaker_ScholarPact_Name");
        newBoon1.description = TextManager.getTextManager().GetText("GodBoon_Pactmaker_ScholarPact_Description");
        newBoon1.used = false;
        // Every pact has repeatable false.
        newBoon1.repeatable = false;
        // Added first, so Scholar Pact sits at index 0 of boons; the later pacts follow in the
        // order they are added.
        boons.Add(newBoon1);
		// Warrior Pact
		BoonInfo newBoon2 = new BoonInfo();
        newBoon2.cost = 0;
        newBoon2.boonEventType = typeof(BoonWarriorPactEvent);
        newBoon2.displayEffects = new BoonEffectManager();
        newBoon2.displayEffects.AddEffect(typeof(WarriorPactEffect));
        newBoon2.name = TextManager.getTextManager().GetText("GodBoon_Pactmaker_WarriorPact_Name");
        newBoon2.description = TextManager.getTextManager().GetText("GodBoon_Pactmaker_WarriorPact_Description");
        newBoon2.used = false;
        newBoon2.repeatable = false;
        boons.Add(newBoon2);
		// Alchemist Pact
		BoonInfo newBoon3 = new BoonInfo();
        newBoon3.cost = 0;
        newBoon3.boonEventType = typeof(BoonAlchemistPactEvent);
        newBoon3.displayEffects = new BoonEffectManager();
        // Like the other pacts, Alchemist Pact shows a single effect, named by type.
        newBoon3.displayEffects.AddEffect(typeof(AlchemistPactEffect));
        newBoon3.name = TextManager.getTextManager().GetText("GodBoon_Pactmaker_AlchemistPact_Name");
        newBoon3.description = TextManager.getTextManager().GetText("GodBoon_Pactmaker_AlchemistPact_Description");
        newBoon3.used = false;
        newBoon3.repeatable = false;
        boons.Add(newBoon3);
		// Body Pact
		BoonInfo newBoon4 = new BoonInfo();
        newBoon4.cost = 0;
        newBoon4.boonEventType = typeof(BoonBodyPactEvent);
        newBoon4.displayEffects = new BoonEffectManager();
        newBoon4.displayEffects.AddEffect(typeof(BodyPactEffect));
        newBoon4.name = TextManager.getTextManager().GetText("GodBoon_Pactmaker_BodyPact_Name");
        newBoon4.description = TextManager.getTextManager().GetText("GodBoon_Pactmaker_BodyPact_Description");
        newBoon4.used = false;
        newBoon4.repeatable = false;
		boons.Add(newBoon4); 
		// Spirit Pact
		BoonInfo newBoon5 = new BoonInfo();
        newBoon5.cost = 0;
        newBoon5.boonEventType = typeof(BoonSpiritPactEvent);
        newBoon5.displayEffects = new BoonEffectManager();
        newBoon5.displayEffects.AddEffect(typeof(SpiritPactEffect));
        newBoon5.name = TextManager.getTextManager().GetText("GodBoon_Pactmaker_SpiritPact_Name");
        newBoon5.description = TextManager.getTextManager().GetText("GodBoon_Pactmaker_SpiritPact_Description");
        newBoon5.used = false;
        newBoon5.repeatable = false;
        // Spirit Pact is the last single-effect pact before Consensus.
        boons.Add(newBoon5);
		// Consensus
		BoonInfo newBoon6 = new BoonInfo();
        newBoon6.cost = 0;
        newBoon6.boonEventType = typeof(BoonConsensusEvent);
        newBoon6.displayEffects = new BoonEffectManager();
        // Consensus is the only boon in this god with two effects: LosePietyMaxBoonEffect by type
        // and a PietyBoonEffect instance of 50.
        newBoon6.displayEffects.AddEffect(typeof(LosePietyMaxBoonEffect));
        newBoon6.displayEffects.AddEffectInstance(typeof(PietyBoonEffect), new PietyBoonEffect(newBoon6.displayEffects, 50));
        newBoon6.name = TextManager.getTextManager().GetText("GodBoon_Pactmaker_Consensus_Name");
        newBoon6.description = TextManager.getTextManager().GetText("GodBoon_Pactmaker_Consensus_Description");
        newBoon6.used = false;
        newBoon6.repeatable = false;
		boons.Add(newBoon6);
		//Worship
		worshipBoon.cost = 0;	
        worshipBoon.boonEventType = null;
        worshipBoon.displayEffects = new BoonEffectManager();
        worshipBoon.name = TextManager.getTextManager().GetText("God_Worship");
        worshipBoon.description = TextManager.getTextManager().GetText("GodWorship_Pactmaker");
        worshipBoon.used = false;
        worshipBoon.repeatable = false;
    }
}
