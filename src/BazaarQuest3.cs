/*
 * Defines a visible quest derived from BuildingQuestBase that adds no entries to buildings and
 * sets questHandlerType to BazaarQuest3Handler. It is added by BazaarQuest3Intro. On completion it
 * adds BazaarQuest4. Its texts come from TextManager, and the toast is a quest panel for this
 * quest with one completion message.
 */
using UnityEngine;
using System.Collections.Generic;

public class BazaarQuest3 : BuildingQuestBase
{

    public BazaarQuest3()
        : base()
    {
        hidden = false;
        active = true;
        questHandlerType = typeof(BazaarQuest3Handler);

        this.AddCompletionEvent(typeof(QuestAddEvent), typeof(BazaarQuest4));

    name = TextManager.getTextManager().GetText("Quest_Bazaar03_Name");
    description =  TextManager.getTextManager().GetText("Quest_Bazaar03_Description");
    // The info header, tooltip and sprite number are set only on BazaarQuest3 and BazaarQuest5
    // among these quests.
    questInfoHeader =  TextManager.getTextManager().GetText("Quest_Bazaar03_Info_Header");
    questInfoTooltip =  TextManager.getTextManager().GetText("Quest_Bazaar03_Info_Tooltip");
    questInfoSpriteNum = 3078;
    this.buildingPos = new Vector2(13.5f, 6.5f);
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> cMessages = new List<ToastInfoPanelBase>();
        cMessages.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Bazaar03_Completion")));

        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, cMessages)));
    }

}
