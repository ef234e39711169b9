/*
 * Sets up a hidden victory quest for the Wizard class with one EasyWizardDungeon goal and a 150
 * reward. Its completion event names WizardQuest_02 directly, with no intro quest in between, and
 * it shows the localized completion toast.
 */
using System.Collections.Generic;
using UnityEngine;
public class EasyWizardQuest : VictoryQuestBase
{
	public EasyWizardQuest()
	{
		active = true;
		hidden = true;
		prepListBan = false;
		classList.Add(typeof(ClassWizard));
		reward = 150;
		dungeonGoal.Add(typeof(EasyWizardDungeon), 1);
		AddCompletionEvent(typeof(QuestAddEvent), new object[]
		{
			typeof(WizardQuest_02)
		});
		name = TextManager.getTextManager().GetText("Quest_EasyWizard_Name");
		description = TextManager.getTextManager().GetText("Quest_EasyWizard_Description");
	}
	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyWizard_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
