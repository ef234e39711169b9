/*
 * Puts a quest's clickable building button on the main map and wires its mouse events. The
 * constructor links the quest to this object and takes the map panel. SetupQuestBuilding then
 * builds the button, runs the overlay hook and applies the kingdom's current state. SetupButtons
 * checks the kingdom's buildings for the races and classes the quest needs. It always adds the
 * click, hover and mouse-out events, but adds the double-click SetQuestEvent only when both checks
 * pass. Subclasses fill in SetupOverlay and SetStateOverlay.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class QuestBuildingBase
{
    /// <summary>
    /// SetupButtons creates this on its first call and reuses it afterwards; it stays null until
    /// then.
    /// </summary>
    protected ToggleButton buildingButton;
    protected InfoPanelBase parentPanel;
    protected QuestBase attachedQuest;
    protected Vector2 mapPos;
    /// <summary>
    /// Stores this object in the quest's QuestBuilding, so the quest and its map building point at
    /// each other.
    /// </summary>
    public QuestBuildingBase(QuestBase _quest, Vector2 _position)
    {
        attachedQuest = _quest;
        mapPos = _position;
        // Every quest building's button is added to the main map panel.
        parentPanel = KingdomManager.interfaceManager.MainMapPanel;
        attachedQuest.QuestBuilding = this;
    }

    public QuestBase Quest
    {
        get
        {
            return attachedQuest;
        }
        set
        {
            attachedQuest = value;
        }
    }

    public ToggleButton BuildingButton
    {
        get
        {
            return buildingButton;
        }
    }

    /// <summary>
    /// The steps run in this order: first the button, then the overlay hook, then the state hook
    /// with the kingdom's current state.
    /// </summary>
    public virtual void SetupQuestBuilding()
    {
        SetupButtons();
        SetupOverlay();
        SetStateOverlay(KingdomManager.kingdom.CurrentState);
    }

    public virtual void SetupButtons()
    {
        // The race check passes when raceList is empty. Otherwise it passes when any kingdom
        // building has one of the races in RaceTypes or as a key of RaceClassTypes. The break
        // leaves only the inner loop, but once the flag is true it stays true.
        bool raceFlag = false;
        if (Quest.raceList.Count > 0)
        {
            foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
            {
                foreach (Type race in Quest.raceList)
                {
                    if (building.RaceTypes.Contains(race))
                    {
                        raceFlag = true;
                        break;
                    }
                    if (building.RaceClassTypes.ContainsKey(race))
                    {
                        raceFlag = true;
                        break;
                    }
                }
            }
        }
        else
        {
            raceFlag = true;
        }

        //Class Check Here
        bool classFlag = false;

        // The class check passes when classList is empty. Otherwise the candidate classes come
        // from the first viable dungeon, and when that entry is null they fall back to the quest's
        // own classList.
        if (Quest.classList.Count > 0)
        {
            Type dungeon = KingdomManager.questManager.GetViableDungeons(Quest)[0];

            List<Type> classes;
            if (dungeon != null)
            {
                classes = KingdomManager.questManager.GetViableClasses(Quest, dungeon);
            }
            else
            {
                classes = Quest.classList;
            }

            // Passes when any building offers one of those classes, either in ClassTypes or as a
            // value of RaceClassTypes. For example, a class found only as a RaceClassTypes value
            // still sets classFlag.
            foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
            {
                foreach(Type questClass in classes)
                {
                    if (building.ClassTypes.Contains(questClass))
                    {
                        classFlag = true;
                        break;
                    }
                    if (building.RaceClassTypes.ContainsValue(questClass))
                    {
                        classFlag = true;
                        break;
                    }
                }
            }
        }
        else
        {
            classFlag = true;
        }

        // The first call creates the button at mapPos with z set to -1 on the map panel; later
        // calls keep the existing button and its position.
        if (buildingButton == null)
        {
            buildingButton = ToggleButton.CreateNew(1.1333333f, 1.1333333f, 21508, 21512, 21509, 21509);
            parentPanel.AddChild(buildingButton);
            buildingButton.transform.localPosition = new Vector3(mapPos.x, mapPos.y, -1f);
        }
        // Clearing the events first stops repeated SetupButtons calls from stacking duplicate
        // handlers.
        buildingButton.ClearAllEvents();

        // Only a quest that passed both checks can be chosen by double-click; other quests still
        // show their info and highlights.
        if (raceFlag && classFlag)
        {
            buildingButton.AddEvent(MouseEventType.mouseDoubleClick, typeof(SetQuestEvent), new object[]
            {
                Quest,
                Quest.Name
            });
        }
        buildingButton.AddEvent(MouseEventType.mouseClick, typeof(ShowQuestInfoEvent), new object[]
        {
            Quest,
            true,
            false
        });
        buildingButton.AddEvent(MouseEventType.mouseOver, typeof(HighlightDungeonsEvent), new object[]
            {
            Quest
            });
        buildingButton.AddEvent(MouseEventType.mouseOut, typeof(HideExtraInfoEvent), new object[]
            {
            });
        buildingButton.ToolTip = Quest.Name;
        KingdomManager.kingdom.QuestGroup.AddButton(buildingButton);
    }

    /// <summary>
    /// SetupButtons must have run first, because buildingButton is null until then; z stays at -1,
    /// as in the first placement.
    /// </summary>
    public void MoveButton(float _x, float _y)
    {
        buildingButton.transform.localPosition = new Vector3(_x, _y, -1f);
    }

    /// <summary>
    /// An empty hook; SetupQuestBuilding calls it after the buttons are built.
    /// </summary>
    protected virtual void SetupOverlay()
    {
    }

    /// <summary>
    /// Does nothing when no button has been created yet.
    /// </summary>
    public virtual void Demolish()
    {
        if (buildingButton != null)
        {
            buildingButton.Destroy();
        }
    }

    /// <summary>
    /// An empty hook that receives a kingdom state; SetupQuestBuilding passes the current one.
    /// </summary>
    public virtual void SetStateOverlay(KingdomState kingdomStates)
    {
    }
}
