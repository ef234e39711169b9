/*
 * Defines a visible quest derived straight from QuestBase. It lists RevenantDungeon in DungeonList
 * with 1 and uses BazaarQuest5Handler as its handler type. It is added by BazaarQuest5Intro, and
 * on completion it adds BazaarBuildQuest3. Texts and info fields come from TextManager, and the
 * toast is a quest panel for this quest with one message.
 */
using UnityEngine;
using System.Collections.Generic;

public class BazaarQuest5 : QuestBase
{

    public BazaarQuest5()
        : base()
    {
        this.DungeonList.Add(typeof(RevenantDungeon),1);
        hidden = false;
        active = true;
        questHandlerType = typeof(BazaarQuest5Handler);

        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(BazaarBuildQuest3));

    name = TextManager.getTextManager().GetText("Quest_Bazaar05_Name");
    description = TextManager.getTextManager().GetText("Quest_Bazaar05_Description");
    questInfoHeader = TextManager.getTextManager().GetText("Quest_Bazaar05_Info_Header");
    questInfoTooltip = TextManager.getTextManager().GetText("Quest_Bazaar05_Info_Tooltip");
    questInfoSpriteNum = 3078;
    this.buildingPos = new Vector2(10.2f, 4.2f);
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> cMessages = new List<ToastInfoPanelBase>();
        cMessages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bazaar05_Completion")));

        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, cMessages)));
    }
}
