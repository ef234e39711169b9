/*
 * Keeps the kingdom map's dungeon, quest and puzzle state in step with player actions by handling
 * queued game events. The constructor adds each handled event type to the inherited typeList, and
 * each ProcessGameEvent overload reacts to one of those types. Results go into the InfoCarrier
 * singleton, the interface panels or further queued events. SetQuestEvent queues a
 * SetDungeonEvent, and SetDungeonEvent can queue a SetQuestEvent back. The selectedDungeon and
 * selectedQuest fields hold the current click selection, so HideExtraInfoEvent can restore its
 * panel after a hover ends.
 */
using UnityEngine;
using System.Collections.Generic;

public class MapHandler : GameEventHandler {

    /// <summary>
    /// Set by a selecting ShowDungeonInfoEvent, which also nulls selectedQuest, so at most one of
    /// the two fields is non-null at a time.
    /// </summary>
    DungeonBuildingBase selectedDungeon;

    QuestBase selectedQuest;

    public MapHandler()
        : base(1) {
        typeList.Add(typeof(SetDungeonEvent));
        typeList.Add(typeof(SetPuzzlePackEvent));
        typeList.Add(typeof(SetQuestEvent));
        typeList.Add(typeof(AddPuzzleEvent));
        typeList.Add(typeof(ConfirmPuzzleEvent));
        typeList.Add(typeof(SetPuzzleCompletionEvent));
        typeList.Add(typeof(ShowDungeonInfoEvent));
        typeList.Add(typeof(ShowQuestInfoEvent));
        typeList.Add(typeof(HideExtraInfoEvent));
        typeList.Add(typeof(SwitchDungeonInfoEvent));
        typeList.Add(typeof(SetDungeonInfoTimerEvent));
        typeList.Add(typeof(HighlightDungeonsEvent));
        typeList.Add(typeof(HighlightQuestEvent));
    }

    /// <summary>
    /// A puzzle with an empty PuzzleList gets a full panel refresh; otherwise the panel lists the
    /// puzzle's children.
    /// </summary>
    public virtual void ProcessGameEvent(ConfirmPuzzleEvent _event) {
        if (_event.puzzle.PuzzleList.Count <= 0) {
            _event.panel.RefreshPanel();
        } else {
            _event.panel.UpdatePuzzleDisplay(_event.puzzle.PuzzleList, false);
        }
    }

    /// <summary>
    /// Completes at most one dungeon-linked puzzle per event, scanning in list order. A puzzle
    /// whose Dungeon is null is a pack: the first incomplete child of the matching dungeon type is
    /// completed, and the pack completes once every child is complete. Example: a pack with child A
    /// complete and child B matching gets B completed, allComplete stays true, the pack completes,
    /// and the scan stops.
    /// </summary>
    public virtual void ProcessGameEvent(SetPuzzleCompletionEvent _event) {
        foreach (PuzzleBase puzzle in InfoCarrier.GetInfoCarrier().Puzzles) {
            if (!puzzle.IsComplete) {
                if (puzzle.Dungeon != null) {
                    if (puzzle.Dungeon.GetType() == _event.dungeonType.Type) {
                        puzzle.IsComplete = true;
                        puzzle.DoCompletion();
                        KingdomManager.AddSaveEvent(_event);
                        break;
                    }
                } else {
                    bool allComplete = true;
                    bool found = false;
                    foreach (PuzzleBase puzzle2 in puzzle.PuzzleList) {
                        if (!puzzle2.IsComplete && puzzle2.Dungeon.GetType() == _event.dungeonType.Type) {
                            puzzle2.IsComplete = true;
                            puzzle2.DoCompletion();
                            KingdomManager.AddSaveEvent(_event);
                            found = true;
                            break;
                        }
                    }
                    foreach (PuzzleBase puzzle3 in puzzle.PuzzleList) {
                        if (!puzzle3.IsComplete) {
                            allComplete = false;
                        }
                    }
                    if (allComplete) {
                        puzzle.IsComplete = true;
                        puzzle.DoCompletion();
                    }
                    // The scan goes on past a pack only when none of its children matched, so a
                    // later puzzle can still take the completion.
                    if (found) {
                        break;
                    }
                }
            }
        }

        // Recomputed from scratch: NewPuzzles ends true when any puzzle is still incomplete and
        // false when all are complete or the list is empty.
        KingdomManager.infoCarrier.NewPuzzles = false;
        foreach (PuzzleBase puzzle in InfoCarrier.GetInfoCarrier().Puzzles) {
            if (!puzzle.IsComplete) {
                KingdomManager.infoCarrier.NewPuzzles = true;
            }
        }
    }

    /// <summary>
    /// Only one puzzle of each type is kept, so a duplicate AddPuzzleEvent changes nothing and
    /// records no save event.
    /// </summary>
    public virtual void ProcessGameEvent(AddPuzzleEvent _event) {
        bool unique = true;
        foreach (PuzzleBase puzzle in InfoCarrier.GetInfoCarrier().Puzzles) {
            if (puzzle.GetType() == _event.puzzleType.Type) {
                unique = false;
                break;
            }
        }
        if (unique) {
            PuzzleBase newPuzzle = (PuzzleBase)InstanceBuilder.Build(_event.puzzleType.Type);
            // Inserted at index 0, so the newest puzzle comes first in the list.
            InfoCarrier.GetInfoCarrier().Puzzles.Insert(0, newPuzzle);
            InfoCarrier.GetInfoCarrier().NewPuzzles = true;
            // The toast is skipped while IsLoading is set, but the puzzle and its save event are
            // still recorded.
            if (!InfoCarrier.GetInfoCarrier().IsLoading) {
                EventManager.AddEvent(new UIToastAddEvent(ToastPuzzlePanel.CreateNew(newPuzzle, null)));
            }
            KingdomManager.AddSaveEvent(_event);
        }
    }

    /// <summary>
    /// Selects the quest and picks the first type GetViableDungeons returns as its dungeon. An
    /// empty list leaves the quest set with no dungeon event queued.
    /// </summary>
    public virtual void ProcessGameEvent(SetQuestEvent _event) {
        InfoCarrier.GetInfoCarrier().ActiveQuest = _event.quest;
        List<System.Type> dungeonList = KingdomManager.questManager.GetViableDungeons(_event.quest);
        System.Type type = null;
        if (dungeonList.Count > 0) {
            type = dungeonList[0];
        }
        if (type != null) {
            DungeonBuilderBase dung = null;
            string dungString = _event.questName;
            // There is no break, so when several buildings match, the last one gives the builder
            // and name. With no match, the quest name is kept and a new builder of that type is
            // built.
            foreach (DungeonBuildingBase dBuilding in KingdomManager.kingdom.Dungeons) {
                if (dBuilding.Dungeon.GetType() == type) {
                    dung = dBuilding.Dungeon;
                    dungString = dBuilding.Name;
                }
            }
            if (dung == null) {
                dung = (DungeonBuilderBase)InstanceBuilder.Build(type);
            }

            EventManager.AddEvent(new SetDungeonEvent(dung, dungString, false));
        }
    }

    public virtual void ProcessGameEvent(SetPuzzlePackEvent _event) {
        InfoCarrier.GetInfoCarrier().CurrentPuzzleList = _event.puzzleList;
    }

    public virtual void ProcessGameEvent(SetDungeonEvent _event) {
        InfoCarrier.GetInfoCarrier().Dungeon = _event.dungeon.GetType();
        InfoCarrier.GetInfoCarrier().DungeonName = _event.dungeonName;
        InfoCarrier.GetInfoCarrier().IsPuzzleDungeon = _event.isPuzzle;
        // A quest that doesn't allow the new dungeon is dropped. A dungeon coming from
        // SetQuestEvent is taken from GetViableDungeons, so that quest stays active.
        if (InfoCarrier.GetInfoCarrier().ActiveQuest != null) {
            if (!KingdomManager.questManager.GetViableDungeons(InfoCarrier.GetInfoCarrier().ActiveQuest).Contains(_event.dungeon.GetType())) {
                InfoCarrier.GetInfoCarrier().ActiveQuest = null;
            }
        } else if (_event.dungeon.ForceQuest != null) {
            QuestBase quest = null;
            foreach (QuestBase _quest in KingdomManager.questManager.CurrentQuests) {
                if (_quest.GetType() == _event.dungeon.ForceQuest) {
                    quest = _quest;
                    break;
                }
            }
            if (quest != null) {
                EventManager.AddEvent(new SetQuestEvent(quest, quest.Name));
            }
        }
    }

    public virtual void ProcessGameEvent(ShowDungeonInfoEvent _event) {
        // Without selected this is a hover: the panel is shown but the stored selection is
        // unchanged.
        if (_event.selected) {
            selectedDungeon = _event.dungeonBuilding;
            selectedQuest = null;
            // Clicking a dungeon clears the quest selection and its toggles, then highlights the
            // quests that use this dungeon.
            KingdomManager.kingdom.QuestGroup.ToggleAllOff();
            EventManager.AddEvent(new HighlightQuestEvent(selectedDungeon));
        }
        KingdomManager.interfaceManager.ShowDungeonInfoPanel(_event.shiftLeft);
        KingdomManager.interfaceManager.DungeonInfoPanel.SetDungeonInfo(_event.dungeonBuilding);
    }

    public virtual void ProcessGameEvent(ShowQuestInfoEvent _event) {
        if (_event.selected) {
            selectedDungeon = null;
            selectedQuest = _event.quest;
            KingdomManager.kingdom.DungeonGroup.ToggleAllOff();
            EventManager.AddEvent(new HighlightDungeonsEvent(selectedQuest));
        }
        KingdomManager.interfaceManager.ShowQuestInfoPanel(_event.shiftLeft);
        KingdomManager.interfaceManager.QuestInfoPanel.SetQuestInfo(_event.quest);
    }

    /// <summary>
    /// Refreshing both groups removes hover highlights. The panel then falls back to the selected
    /// quest, else the selected dungeon, else player info.
    /// </summary>
    public virtual void ProcessGameEvent(HideExtraInfoEvent _event) {
        KingdomManager.kingdom.DungeonGroup.RefreshAll();
        KingdomManager.kingdom.QuestGroup.RefreshAll();
        if (selectedQuest != null) {
            KingdomManager.interfaceManager.ShowQuestInfoPanel(false);
            KingdomManager.interfaceManager.QuestInfoPanel.SetQuestInfo(selectedQuest);
        } else if (selectedDungeon != null) {
            KingdomManager.interfaceManager.ShowDungeonInfoPanel(false);
            KingdomManager.interfaceManager.DungeonInfoPanel.SetDungeonInfo(selectedDungeon);
        } else {
            KingdomManager.interfaceManager.ShowPlayerInfoPanel();
        }
    }

    public virtual void ProcessGameEvent(SwitchDungeonInfoEvent _event) {
        KingdomManager.interfaceManager.DungeonInfoPanel.showBadges = !KingdomManager.interfaceManager.DungeonInfoPanel.showBadges;
        KingdomManager.interfaceManager.DungeonInfoPanel.RefreshPanel();
    }

    public virtual void ProcessGameEvent(SetDungeonInfoTimerEvent _event) {
        if (_event.disabled) {
            // A disabled timer is destroyed; any other value only redraws the panel.
            KingdomManager.interfaceManager.DungeonInfoPanel.classBadgeSwitchTimer.Destroy();
        } else {
            KingdomManager.interfaceManager.DungeonInfoPanel.RefreshPanel();
        }
    }

    public virtual void ProcessGameEvent(HighlightDungeonsEvent _event) {
        _event.quest.QuestBuilding.BuildingButton.MouseOver();
        foreach (DungeonBuildingBase _dungeon in KingdomManager.kingdom.Dungeons) {
            // A dungeon is highlighted when it is the quest's main Dungeon or a key in its
            // DungeonList.
            if (_event.quest.Dungeon == _dungeon.DungeonType || _event.quest.DungeonList.ContainsKey(_dungeon.DungeonType)) {
                _dungeon.BuildingButton.MouseOver();
            }
        }
    }

    public virtual void ProcessGameEvent(HighlightQuestEvent _event) {
        _event.dungeonBuilding.BuildingButton.MouseOver();
        foreach (QuestBase _quest in KingdomManager.questManager.CurrentQuests) {
            // Hidden quests are never highlighted, even when their dungeon matches.
            if (!_quest.Hidden) {
                if (_quest.Dungeon == _event.dungeonBuilding.DungeonType || _quest.DungeonList.ContainsKey(_event.dungeonBuilding.DungeonType)) {
                    _quest.QuestBuilding.BuildingButton.MouseOver();
                }
            }
        }
    }

}
