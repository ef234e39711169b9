/*
 * Sets up the hidden entry quest of the assassin chain, for Assassins only. Its dungeon goal maps
 * EasyAssassinDungeon to 1, it pays a reward of 350, and on completion it adds
 * AssassinQuest_01_Intro and posts a localized quest toast.
 */
using System.Collections.Generic;

public class EasyAssassinQuest : VictoryQuestBase
{
    public EasyAssassinQuest()
    {
        active = true;
        hidden = true;
        prepListBan = false;
        classList.Add(typeof(ClassAssassin));
        reward = 350;

        // Unlike the later assassin quests, this one uses a dungeonGoal with a count instead of
        // dungeonType.
        dungeonGoal.Add(typeof(EasyAssassinDungeon), 1);
        AddCompletionEvent(typeof(QuestAddEvent), typeof(AssassinQuest_01_Intro));
        name = TextManager.getTextManager().GetText("Quest_EasyAssassin_Name");
        description = TextManager.getTextManager().GetText("Quest_EasyAssassin_Description");
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyAssassin_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
    }
}
