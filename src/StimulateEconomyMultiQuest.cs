/*
 * Defines a hidden multi-quest over the two economy quests, the halfling-dungeon one and the
 * gnome-dungeon one, with numberNeeded at 1. Its completion events post
 * QuestCompleteWithoutRewardEvent for both sub-quests, spawn a level-1 bank, and add the stagger
 * quest and a pactmaker multi-quest. They also open two gateway lines, each a dungeon building
 * paired with a find quest and a gateway quest. DoCompletionToast posts a toast headed by the
 * new-building text.
 */
using System.Collections.Generic;

public class StimulateEconomyMultiQuest : MultiQuestBase
{
    public StimulateEconomyMultiQuest() 
    {
        this.active = true;
        this.hidden = true;
        this.requiredQuests.Add(typeof(StimulateEconomyQuest));
        this.requiredQuests.Add(typeof(StimulateEconomyQuest02));
        // Set to 1 against the 2 requiredQuests. The entries below name both quests, so the same
        // events are posted whichever of the two met the count.
        this.numberNeeded = 1;


        this.AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[] { typeof(StimulateEconomyQuest) });
        this.AddCompletionEvent(typeof(QuestCompleteWithoutRewardEvent), new object[] { typeof(StimulateEconomyQuest02) });
        this.AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(Bank_lvl1) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(StimulateEconomyStaggerQuest) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(FindPactmakerMultiQuest01) });


        // Warrior gateway line: the dungeon building, then FindTaurogQuest and
        // WarriorGatewayQuest01. The priest block below repeats this shape.
        this.AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(WarriorGatewayDungeon_Building) });

        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(FindTaurogQuest) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(WarriorGatewayQuest01) });


        this.AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(PriestGatewayDungeon_Building) });

        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(FindGlowingGuardianQuest) });
        this.AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(PriestGatewayQuest01) });

        this.name = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Name");
        this.description = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Description");
        this.questInfoHeader = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Info_Header");
        this.questInfoTooltip = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Info_Tooltip");
        // Same sprite number and info keys as StimulateEconomyStaggerQuest.
        this.questInfoSpriteNum = 3073;
        this.buildingPos = new UnityEngine.Vector2(10.5f, 11f);
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> toastInfo = new List<ToastInfoPanelBase>();
        toastInfo.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_StimulateEconomy_Completion01")));
        toastInfo.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_StimulateEconomy_Completion02")));
        // Unlike the quest toasts elsewhere, this wraps the panels in a ToastTextPanel under the
        // Toast_NewBuilding heading instead of a ToastQuestPanel tied to this quest.
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Toast_NewBuilding"), toastInfo)));
    }
}
