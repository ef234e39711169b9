/*
 * Sets up a victory quest with one DoubleBossDungeon goal, four classes with minClassCount equal
 * to that count, and PierceWandItem as its reward item; no gold reward is assigned here.
 * HalflingDungeonQuest_Tier3 queues this quest when it completes.
 */
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class DoubleBossDungeonQuest_Tier3 : VictoryQuestBase
{
	public DoubleBossDungeonQuest_Tier3()
	{
		dungeonGoal.Add(typeof(DoubleBossDungeon), 1);
		active = true;
        	hidden = false;
        	anyOneDungeon = false;
        	classList.Add(typeof(ClassBloodmage));
        	classList.Add(typeof(ClassWarlord));
        	classList.Add(typeof(ClassAssassin));
        	classList.Add(typeof(ClassPaladin));
        	// The value 4 equals the number of entries in classList above.
        	minClassCount = 4;
        	rewardItem = new PierceWandItem();
		
		name = TextManager.getTextManager().GetText("Quest_DoubleBossTier03_Name");
        	description = TextManager.getTextManager().GetText("Quest_DoubleBossTier03_Description");
        	buildingPos = new UnityEngine.Vector2(14.5f, 11.1f);
	}
}
