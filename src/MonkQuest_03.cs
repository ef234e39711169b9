/*
 * Sets up the last Monk quest here, with no reward and no completion event. It uses dungeonType
 * GoldMonkDungeon and an empty prepList with prepListBan false. Its building sits at (9.2, 3).
 */
using System.Collections.Generic;
using UnityEngine;
public class MonkQuest_03 : VictoryQuestBase
{
	public MonkQuest_03()
	{
		active = true;
		hidden = true;
		classList.Add(typeof(ClassMonk));
		prepListBan = false;
		dungeonType = typeof(GoldMonkDungeon);
		name = TextManager.getTextManager().GetText("Quest_Monk03_Name");
		description = TextManager.getTextManager().GetText("Quest_Monk03_Description");
		buildingPos = new Vector2(9.2f, 3f);
	}
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Monk03_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
