/*
 * Guild building that cannot be upgraded; its button carries a quest marker that shows while the
 * shared NewPuzzles flag is set. Building the panel hides the marker and clears the flag.
 * ShowBuildingPanel creates the panel lazily, then shows and refreshes it and hands it a puzzle
 * list. Each state overlay update rebuilds the class list from completed quests, then hides the
 * marker unless the kingdom is in building state with new puzzles.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ExplorerGuild : BuildingBase
{
	public ExplorerGuild() : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = false;
		this.upgradeCost = 0;
		this.name = "ExplorerGuild";
		string path = "textures/Buildings/AdventurersGuild_lvl1";
		this.buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("ExplorerGuild_Name00"));
		this.parentPanel.AddChild(this.buildingButton);
		this.buildingButton.transform.localPosition = new Vector3(1f, 5.5f, -1f);
		this.buildingButton.ToolTip = TextManager.getTextManager().GetText("ExplorerGuild_ToolTip00");
		this.buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[]
		{
			this
		});
		string path2 = "textures/QuestMarker";
		this.questIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(21509, 1.1333333f, 1.1333333f);
		this.buildingButton.AddChild(this.questIcon);
		// Pinned 0.7 in from the button's top and right edges, slightly in front of it.
		this.questIcon.transform.localPosition = new Vector3(this.buildingButton.Width - 0.7f, this.buildingButton.Height - 0.7f, -0.1f);
		this.questIcon.Visible = false;
		if (InfoCarrier.GetInfoCarrier().NewPuzzles)
		{
			this.questIcon.Visible = true;
		}
	}

	protected override void CreateBuildingPanel()
	{
		this.questIcon.Visible = false;
		// The flag is cleared only when the panel is built, which ShowBuildingPanel does on first
		// use.
		InfoCarrier.GetInfoCarrier().NewPuzzles = false;
		this.buildingPanel = ExplorerPanel.CreateNew(this);
	}

	public void ShowBuildingPanel(List<PuzzleBase> _puzzleList)
	{
		// Lazy creation; later calls reuse the existing panel and skip the flag reset.
		if (this.buildingPanel == null)
		{
			this.CreateBuildingPanel();
		}
		this.buildingPanel.Visible = true;
		this.buildingPanel.RefreshPanel();
		((ExplorerPanel)this.buildingPanel).UpdatePuzzleDisplay(_puzzleList, false);
	}

	protected override void SetupRaceClassOverlayButtons()
	{
		// Cleared first so repeated overlay updates never add a class twice; each matching
		// completed quest adds one class.
		this.classTypes.Clear();
		foreach (Type type in KingdomManager.questManager.CompleteQuests)
		{
			if (type == typeof(FindTransmuterBoss3Quest))
			{
				this.classTypes.Add(typeof(ClassTransmuter));
			}
			if (type == typeof(FindCrusaderQuest))
			{
				this.classTypes.Add(typeof(ClassCrusader));
			}
			if (type == typeof(FindTinkerQuest))
			{
				this.classTypes.Add(typeof(ClassTinker));
			}
		}
		base.SetupRaceClassOverlayButtons();
	}

	public override void SetStateOverlay(KingdomState kingdomStates)
	{
		// Classes are rebuilt from quests before the base overlay update runs.
		this.SetupRaceClassOverlayButtons();
		base.SetStateOverlay(kingdomStates);
		this.questIcon.Visible = false;
		if (kingdomStates == KingdomState.Building && InfoCarrier.GetInfoCarrier().NewPuzzles)
		{
			this.questIcon.Visible = true;
		}
	}

	protected SpriteBase questIcon;
}
