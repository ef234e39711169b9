/*
 * Accolade quest for the Monk class that links PuristAccolade to ThiefGatewayDungeon and places
 * its building at (6.7, 5.7).
 */
using UnityEngine;
public class MonkQuest_01 : AccoladeQuestBase
{
	public MonkQuest_01()
	{
		active = true;
		hidden = true;
		classList.Add(typeof(ClassMonk));
		prepListBan = false;
		accolade = typeof(PuristAccolade);
		dungeonType = typeof(ThiefGatewayDungeon);
		name = TextManager.getTextManager().GetText("Quest_Monk01_Name");
		description = TextManager.getTextManager().GetText("Quest_Monk01_Description");
		buildingPos = new Vector2(6.7f, 5.7f);
	}
}
