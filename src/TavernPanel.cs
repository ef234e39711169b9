/*
 * Turns the building panel into a tavern quest list. The base panel is built, its upgrade button
 * and inner frame are destroyed, and a scrolling group gets one toggle button per non-hidden
 * current quest. Toggling a button on or off raises SetQuestSelectionEvent for its quest with true
 * or false. Hovering a button writes the quest description, reward lines and matching dungeons
 * into a side text, and leaving it restores the tavern description. CreateNew sets the building
 * and background before populating, then refreshes the panel and registers it as a popup.
 */
using UnityEngine;

public class TavernPanel : BuildingBasePanel
{
    ScrollingGroup availableQuests;
    ToggleButtonGroup availableQuestsGroup;
    TextMeshBase panelText;

    public static TavernPanel CreateNew(BuildingBase _building)
    {
        GameObject go = new GameObject();
        TavernPanel panel = (TavernPanel)go.AddComponent(typeof(TavernPanel));

        panel.building = _building;

        panel.SetBackground(25, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 18, 18);
        panel.transform.localPosition = new Vector3(1f, 1f, -10f);

        panel.PopulatePanel();

        panel.RefreshPanel();

        EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));

        return panel;
    }

    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();

        RemoveOn = RemoveOnEnum.Never;
    }

    protected override void PopulatePanel()
    {
        base.PopulatePanel();

        upgradeButton.Destroy();
        cosmeticPanel1.Destroy();

        panelText = TextMeshBase.CreateNew();
        AddChild(panelText);

        panelText.transform.localPosition = new Vector3(10f, 15f, -1f);
        panelText.Text = TextManager.getTextManager().GetText("Tavern_Description");
        panelText.Width = 7;

        // The list fills the left side from (1, 1), while panelText sits on the right at (10, 15).
        availableQuests = ScrollingGroup.CreateNew(8f, 14f, 7);
        AddChild(availableQuests);
		
		availableQuests.transform.localPosition = new Vector3(1f, 1f, -1f);
        
        foreach (QuestBase quest in KingdomManager.questManager.CurrentQuests)
        {
            if (!quest.Hidden)
            {
                TextToggleButton testQuestButton = TextToggleButton.CreateNew(7, 2f, quest.Name, 21508);
                availableQuests.AddScrollObject(testQuestButton);
				
                // Turned on before the selection events below are attached, so a quest that is
                // already selected shows as on without its SetQuestSelectionEvent handlers
                // running.
                if (quest.Selected)
                {
                    testQuestButton.FireEvent(MouseEventToggles.toggledOn);
                }
				
                testQuestButton.AddEvent(MouseEventToggles.toggledOn, typeof(SetQuestSelectionEvent), quest, true);
                testQuestButton.AddEvent(MouseEventToggles.toggledOff, typeof(SetQuestSelectionEvent), quest, false);

                string questDescription = quest.Description;
                
                // Reward lines are added only when there is gold or an item; Reward 50 with no
                // item gives the header line and one gold line.
                if (quest.Reward > 0 || quest.RewardItem != null)
                {
                    questDescription += "\n\n!#y#!" + TextManager.getTextManager().GetText("Quest_RewardDescription");
                    
                    if (quest.Reward > 0)
                    {
                        questDescription += "\n!#y#!" + string.Format(TextManager.getTextManager().GetText("Quest_RewardGold"), quest.Reward);
                        
                    }
                    
                    if (quest.RewardItem != null)
                    {
                        questDescription += "\n!#y#!" + "- " + quest.RewardItem.Name;
                    }
                }

                ////// lil functionality for displaying dungeons that can run the quest
                
                string dungeonChanges = string.Empty;
                
                // A dungeon gets one line when its type equals the quest's Dungeon and another
                // when its type is a key in DungeonList, so a dungeon passing both checks gets two
                // lines.
                foreach(DungeonBuildingBase building in KingdomManager.kingdom.Dungeons){
                    
                    if (building.DungeonType == quest.Dungeon)
                    {
                        dungeonChanges += "!#a#!" + "- " + building.Name + "\n";
                    }
                    
                    if (quest.DungeonList.ContainsKey(building.DungeonType))
                    {
                        dungeonChanges += "!#a#!" + "- " + building.Name + "\n";
                    }
                }

                // The matching-dungeons heading is added only when at least one dungeon line was
                // collected.
                if (dungeonChanges != string.Empty)
                {
                    questDescription += "\n\n!#a#!" + TextManager.getTextManager().GetText("Quest_MatchingDungeons") + "\n";
                    questDescription += dungeonChanges;
                }
                
                ///////// end that lil functionality
                
                testQuestButton.AddEvent(MouseEventType.mouseOver, typeof(UISetTextEvent), panelText, questDescription);
                // Running over then out once sets the button's hover look; it fires no hover
                // events, so panelText keeps the tavern description.
                testQuestButton.MouseOver();
                testQuestButton.MouseOut();
                testQuestButton.AddEvent(MouseEventType.mouseOut, typeof(UISetTextEvent), panelText, TextManager.getTextManager().GetText("Tavern_Description"));
            }
        }
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();
	}
}
