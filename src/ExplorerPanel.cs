/*
 * Turns the building panel into a puzzle browser. The base layout is built, then its upgrade
 * button and left frame are destroyed, and a scrolling list of puzzles plus a description text
 * take their place. Puzzles form a tree: entries with sub-puzzles open another level through
 * ConfirmPuzzleEvent, while leaf entries set up the dungeon, puzzle pack, race and class and then
 * start play. Hovering over an entry shows its description and reward in panelText, and moving off
 * it restores the guild description.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ExplorerPanel : BuildingBasePanel
{
    private ScrollingGroup availablePuzzles;
    private TextMeshBase panelText;

    public static new ExplorerPanel CreateNew(BuildingBase _building)
    {
        GameObject gameObject = new GameObject();
        ExplorerPanel newComponent = (ExplorerPanel)gameObject.AddComponent(typeof(ExplorerPanel));
        newComponent.building = _building;

        newComponent.SetBackground(25, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 18, 18);

        // The 18-square panel sits lower than the base panel, at y 1 instead of 5.
        newComponent.transform.localPosition = new Vector3(1, 1, -10f);

        newComponent.PopulatePanel();

        newComponent.RefreshPanel();

        EventManager.AddEvent(new UIRegisterPopupPanelEvent(newComponent));
        return newComponent;
    }
    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        this.RemoveOn = RemoveOnEnum.Never;
    }

    public void UpdatePuzzleDisplay(List<PuzzleBase> puzzleList, bool isRoot)
    {
        // The list is rebuilt from scratch on every call.
        availablePuzzles.ClearScrollObjects();


        if (!isRoot)
        {
            TextToggleButton butt = TextToggleButton.CreateNew(7, 2, TextManager.getTextManager().GetText("Puzzle_Back"), 21509);
            availablePuzzles.AddScrollObject(butt);
            // The back entry passes a new empty PuzzleBase to ConfirmPuzzleEvent.
            butt.AddEvent(MouseEventType.mouseClick, typeof(ConfirmPuzzleEvent), new object[] { new PuzzleBase(), this });
        }

        foreach (PuzzleBase puzzle in puzzleList)
        {
            TextToggleButton butt = TextToggleButton.CreateNew(7, 2, puzzle.Name, 21509);

            availablePuzzles.AddScrollObject(butt);
            if (puzzle.IsComplete)
            {
                // Completed puzzles are shown toggled on.
                butt.FireEvent(MouseEventToggles.toggledOn);
            }
            if (puzzle.PuzzleList.Count > 0)
            {
                butt.AddEvent(MouseEventType.mouseClick, typeof(ConfirmPuzzleEvent), new object[] { puzzle, this });
            }
            else
            {
                butt.AddEvent(MouseEventType.mouseClick, typeof(SetDungeonEvent), new object[] { puzzle.Dungeon, puzzle.Name, true });
                butt.AddEvent(MouseEventType.mouseClick, typeof(SetPuzzlePackEvent), new object[] { puzzleList });

                // Race and class are instantiated through their parameterless constructors only to
                // read their names for the choice events.
                PlayerRace race = (PlayerRace)puzzle.RaceChoice.GetConstructor(Type.EmptyTypes).Invoke(null);
                butt.AddEvent(MouseEventType.mouseClick, typeof(RaceChoiceEvent), new object[] { puzzle.RaceChoice, race.Name });

                PlayerClass player_class = (PlayerClass)puzzle.ClassChoice.GetConstructor(Type.EmptyTypes).Invoke(null);
                butt.AddEvent(MouseEventType.mouseClick, typeof(ClassChoiceEvent), new object[] { puzzle.ClassChoice, player_class.Name });
                butt.AddEvent(MouseEventType.mouseClick, typeof(GoPlayEvent), new object[] { });
            }

            string description = puzzle.Description;
            // Reward lines are added only for a positive gold reward or a reward item.
            if (puzzle.Reward > 0 || puzzle.RewardItem != null)
            {
                description += "\n\n!#y#!" + TextManager.getTextManager().GetText("Quest_RewardDescription");
                if (puzzle.Reward > 0)
                {
                    description += "\n!#y#!" + string.Format(TextManager.getTextManager().GetText("Quest_RewardGold"), puzzle.Reward);
                }
                if (puzzle.RewardItem != null)
                {
                    description += "\n!#y#!- " + puzzle.RewardItem.Name;
                }
            }

            butt.AddEvent(MouseEventType.mouseOver, typeof(UISetTextEvent), new object[] { panelText, description });
            butt.MouseOver();
            butt.MouseOut();
            butt.AddEvent(MouseEventType.mouseOut, typeof(UISetTextEvent), new object[] { panelText, TextManager.getTextManager().GetText("ExplorerGuild_Description") });
        }

        availablePuzzles.RefreshPanel();
    }

    protected override void PopulatePanel()
    {
        base.PopulatePanel();

        upgradeButton.Destroy();
        cosmeticPanel1.Destroy();

        panelText = TextMeshBase.CreateNew();
        AddChild(panelText);
        panelText.transform.localPosition = new Vector3(10, 15, -1);
        panelText.Text = TextManager.getTextManager().GetText("ExplorerGuild_Description");
        panelText.Width = 7;

        availablePuzzles = ScrollingGroup.CreateNew(8, 14, 7);
        AddChild(availablePuzzles);
        availablePuzzles.transform.localPosition = new Vector3(1, 1, -1);

        UpdatePuzzleDisplay(InfoCarrier.GetInfoCarrier().Puzzles, true);
    }

    public override void RefreshPanel()
    {
        // The base refresh runs first, and then the list returns to the root level, which leaves
        // any open sub-level.
        base.RefreshPanel();
        UpdatePuzzleDisplay(InfoCarrier.GetInfoCarrier().Puzzles, true);
    }
}
