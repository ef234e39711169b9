/*
 * Sets up the hidden final quest of the assassin chain, for Assassins only, in
 * GoldAssassinDungeon. Unlike AssassinQuest_01 it sets no prep list, reward item or completion
 * events. Completing it only posts a quest toast with the Quest_Assassin03_Completion text.
 */
using System.Collections.Generic;
using UnityEngine;

public class AssassinQuest_03 : VictoryQuestBase
{
    public AssassinQuest_03()
    {
        active = true;
        hidden = true;
        prepListBan = false;
        classList.Add(typeof(ClassAssassin));
        dungeonType = typeof(GoldAssassinDungeon);
        name = TextManager.getTextManager().GetText("Quest_Assassin03_Name");
        description = TextManager.getTextManager().GetText("Quest_Assassin03_Description");
        hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Assassin03");
        // This is the same map position as AssassinQuest_01.
        buildingPos = new Vector2(17.5f, 11f);
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Assassin03_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
    }
}
