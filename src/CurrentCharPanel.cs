/*
 * Drives the run-setup side panel. Three toggle buttons switch the kingdom into Map,
 * RaceClassChoice or Preparation state, and a cancel button returns it to Building. The panel also
 * shows the chosen dungeon, race and class, the preparation list with its total cost, the quest
 * list, hints, and the previous-run, random-run and auto-advance controls. setState settles which
 * groups are visible, then calls RefreshPanel. RefreshPanel rebuilds the scroll lists and most
 * event bindings from InfoCarrier and KingdomManager state. PopulatePanel must run first because
 * it creates every child that RefreshPanel writes to.
 */
using UnityEngine;

public class CurrentCharPanel : InfoPanelBase
{
    public TextButton playButton;
    public TextButton cancelButton;
    public TextButton menuButton;
    public TextButton prevRunButton; 
	public TextButton randomRunButton;
    public ToggleButton mapButton;
    public ToggleButton raceClassButton;
    public ToggleButton prepsButton;
	public TextToggleButton autoAdvanceButton;
    public TextMeshBase dungeonText;
    public TextMeshBase raceText;
    public TextMeshBase classText;
    public TextMeshBase preparationGoldDisplay;
    public TextMeshBase questListTitle;
	public TextMeshBase autoAdvanceText;
    public ScrollingGroup prepButtons;
    public ScrollingGroup questButtons;
    public SpriteBase portrait;
    public InnerBuildingPanel advicePanel;
    public TextMeshBase advice;
    public TextMeshBase adviceTitle;
    public TextButton nextHint;
    public TextButton prevHint;
	public string hintPrefix;
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	public static CurrentCharPanel CreateNew()
	{
		GameObject gameObject = new GameObject();
		CurrentCharPanel component = gameObject.AddComponent(typeof(CurrentCharPanel)) as CurrentCharPanel;
		
		component.PopulatePanel();
		component.RefreshPanel();
		
		return component;
	}

    protected override void PopulatePanel()
	{
		SetBackground(25, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 6.64f, 19f);


		transform.localPosition = new Vector3(20,0,0);
		
		mapButton = TextToggleButton.CreateNew(5f,1, textManager.GetText("Setup_Choose_Dungeon_Button"));
        AddChild(mapButton);
		// The button is centred horizontally, shifted 0.8 left. The buttons and texts below follow
		// the same pattern, each stacked under the previous row.
		mapButton.transform.localPosition = new Vector3(Width/2 - mapButton.Width/2 - 0.8f, Height-1.7f, -0.2f);
		mapButton.ButtonEnabled = true;
		
		// Every state button first turns auto-advance off, then changes the kingdom state. The
		// same pair is added to the other two state buttons.
		mapButton.AddEvent(MouseEventType.mouseClick,typeof(SetAutoAdvanceEvent), false, false);
		mapButton.AddEvent(MouseEventType.mouseClick,typeof(SetStateEvent), KingdomState.Map);
		
		dungeonText = TextMeshBase.CreateNew();
		dungeonText.Text = textManager.GetText("Setup_Choose_Unknown_Text");
        AddChild(dungeonText);
		dungeonText.transform.localPosition = new Vector3(Width/2 - dungeonText.Width/2 - 0.8f, mapButton.transform.localPosition.y-0.2f, -0.1f);
		
		raceClassButton = TextToggleButton.CreateNew(5f,1, textManager.GetText("Setup_Choose_RaceClass_Button"));
        AddChild(raceClassButton);
		raceClassButton.transform.localPosition = new Vector3(Width/2 - raceClassButton.Width/2 - 0.8f, dungeonText.transform.localPosition.y-dungeonText.Height - 1.2f, -0.2f);
		raceClassButton.ButtonEnabled = true;
		
		raceClassButton.AddEvent(MouseEventType.mouseClick,typeof(SetAutoAdvanceEvent), false, false);
		raceClassButton.AddEvent(MouseEventType.mouseClick,typeof(SetStateEvent) ,KingdomState.RaceClassChoice);
		
		raceText = TextMeshBase.CreateNew();
		raceText.Text = textManager.GetText("Setup_Choose_Unknown_Text");
        AddChild(raceText);
		
		classText = TextMeshBase.CreateNew();
		classText.Text = textManager.GetText("Setup_Choose_Unknown_Text");
        AddChild(classText);
		
		// Race and class are centred as one pair with a 0.5 gap, and class is placed right after
		// race's width.
		raceText.transform.localPosition = new Vector3(Width/2 - (raceText.Width + classText.Width + 0.5f)/2 - 0.8f, raceClassButton.transform.localPosition.y-0.2f, -0.1f);
		classText.transform.localPosition = new Vector3(raceText.transform.localPosition.x + raceText.Width + 0.5f, raceText.transform.localPosition.y, -0.1f);
		
		prepsButton = TextToggleButton.CreateNew(5f,1, textManager.GetText("Setup_Choose_Preparations_Button"));
        AddChild(prepsButton);
		prepsButton.transform.localPosition = new Vector3(Width/2 - prepsButton.Width/2 - 0.8f, raceText.transform.localPosition.y-raceText.Height - 1.2f, -0.2f);
		prepsButton.ButtonEnabled = true;
		
		prepsButton.AddEvent(MouseEventType.mouseClick,typeof(SetAutoAdvanceEvent), false, false);
		prepsButton.AddEvent(MouseEventType.mouseClick,typeof(SetStateEvent), KingdomState.Preparation);

		prevRunButton = TextButton.CreateNew(5f, 0.8f, textManager.GetText("Setup_PreviousRun"), "fonts/Arial 24");
		AddChild(prevRunButton);
        prevRunButton.transform.RotateAroundLocal(Vector3.back, -Mathf.PI / 2f); //rotate 90 degrees CCW to give impression of multi-line text
		// The two rotated buttons sit at Width and Width - 0.8, so they stand side by side at the
		// same 0.8 spacing as their height.
		prevRunButton.transform.localPosition = new Vector3(Width, prepsButton.transform.localPosition.y, -0.2f);
		prevRunButton.ButtonEnabled = true;
		prevRunButton.ToolTip = textManager.GetText("Setup_PreviousRun_Tooltip");
		
		randomRunButton = TextButton.CreateNew(5f, 0.8f, textManager.GetText("Setup_RandomRun"), "fonts/Arial 24");
		AddChild(randomRunButton);
        randomRunButton.transform.RotateAroundLocal(Vector3.back, -Mathf.PI / 2f); //rotate 90 degrees CCW to give impression of multi-line text
		randomRunButton.transform.localPosition = new Vector3(Width-0.8f, prepsButton.transform.localPosition.y, -0.2f);
		randomRunButton.ButtonEnabled = true;
		randomRunButton.ToolTip = textManager.GetText("Setup_RandomRun_Tooltip");

		playButton = TextButton.CreateNew(3f,1, textManager.GetText("Kingdom_goplay_button"));
        AddChild(playButton);
		playButton.transform.localPosition = new Vector3(3.3f, 0.5f, -0.1f);
		// Play and cancel start disabled. setState enables cancel per state, and enables play once
		// dungeon, race and class are all chosen.
		playButton.ButtonEnabled = false;
		playButton.Color = Color.green;
		playButton.AddEvent(MouseEventType.mouseClick, typeof(GoPlayEvent));

		cancelButton = TextButton.CreateNew(3f,1, textManager.GetText("Kingdom_cancel_button"));
        AddChild(cancelButton);
		cancelButton.transform.localPosition = new Vector3(0.3f, 0.5f, -0.1f);
		cancelButton.ButtonEnabled = false;
		cancelButton.Color = Color.red;
		
		cancelButton.AddEvent(MouseEventType.mouseClick, typeof(ClearSetupEvent));
		
		cancelButton.AddEvent(MouseEventType.mouseClick, typeof(SetStateEvent), KingdomState.Building);

		// The preparation list, the quest list and advicePanel share the local position (0.3, 3).
		// setState shows one of them in that slot and moves the hidden advicePanel to x 33.3.
		prepButtons = ScrollingGroup.CreateNew(6,9, 9);
        AddChild(prepButtons);
		prepButtons.transform.localPosition = new Vector3(0.3f,3,-0.1f);

		preparationGoldDisplay = TextMeshBase.CreateNew();
        AddChild(preparationGoldDisplay);
		// The cost display and the quest title share the position (0.3, 13) and are shown one at a
		// time by setState.
		preparationGoldDisplay.transform.localPosition = new Vector3(0.3f,13,-0.1f);
		preparationGoldDisplay.Text = TextManager.getTextManager().GetText("Kingdom_prepcost_display") + KingdomManager.kingdom.PreparationCost;
		
		questButtons = ScrollingGroup.CreateNew(6, 9, 9);
        AddChild(questButtons);
		questButtons.transform.localPosition = new Vector3(0.3f,3,-0.1f);

		questListTitle = TextMeshBase.CreateNew();
		AddChild(questListTitle);
		questListTitle.transform.localPosition = new Vector3(0.3f,13,-0.1f);
		questListTitle.Text = TextManager.getTextManager().GetText("Quest_MatchingQuests");

		menuButton = TextButton.CreateNew(6.6666665f, 1, "Menu");
        AddChild(menuButton);
		menuButton.transform.localPosition = new Vector3(0, Height, -0.1f);

		menuButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowMenuEvent));
		


		advicePanel = InnerBuildingPanel.CreateNew();
		AddChild(advicePanel);
		advicePanel.SetBackground(3, "textures/UI/panels/basePanel", new Vector4(0, 0, 32, 32), 6f, 9f);
		advicePanel.transform.localPosition = new Vector3(0.3f,3,-0.1f);

		adviceTitle = TextMeshBase.CreateNew();
		advicePanel.AddChild(adviceTitle);
		adviceTitle.transform.localPosition = new Vector3(0.2f,10,-1f);
		adviceTitle.Text = TextManager.getTextManager().GetText("Kingdom_Hints_Title");

		advice = TextMeshBase.CreateNew();
		advicePanel.AddChild(advice);
		advice.Text = TextManager.getTextManager().GetText("Kingdom_Hints_00");
		advice.Width = 5.4f;
		advice.transform.localPosition = new Vector3(0.3f,(advicePanel.Height-1.5f)/2 - advice.Height/2+1.5f,-0.05f);

        // HintNum is reset to 0 to match the Kingdom_Hints_00 text set just above.
        KingdomManager.kingdom.HintNum = 0;
		
		autoAdvanceButton = TextToggleButton.CreateNew(1,1,"x");
		AddChild(autoAdvanceButton);
		autoAdvanceButton.transform.localPosition = new Vector3(0.3f, 1.9f, -0.1f);
		autoAdvanceButton.ToolTip = TextManager.getTextManager().GetText("Setup_Tooltip_AutoAdvance");
		
		// The toggle's on and off events set auto-advance to true or false. The mouse-release
		// refresh then redraws the "x" mark from the stored AutoAdvance value.
		autoAdvanceButton.AddEvent(MouseEventToggles.toggledOn,typeof(SetAutoAdvanceEvent),true, true);
		autoAdvanceButton.AddEvent(MouseEventToggles.toggledOff,typeof(SetAutoAdvanceEvent),false, true);
        autoAdvanceButton.AddEvent(MouseEventType.mouseRelease, typeof(UIRefreshPanelEvent), this); 

		autoAdvanceText = TextMeshBase.CreateNew();
		AddChild(autoAdvanceText);
		autoAdvanceText.Text = TextManager.getTextManager().GetText("Setup_AutoAdvance");
		autoAdvanceText.transform.localPosition = new Vector3(autoAdvanceButton.transform.localPosition.x + autoAdvanceButton.Width + 0.2f,autoAdvanceButton.transform.localPosition.y + (autoAdvanceButton.Height/2 + autoAdvanceText.Height/2),-0.05f);

	}

    public override void RefreshPanel()
	{
		base.RefreshPanel();

		dungeonText.Text = InfoCarrier.GetInfoCarrier().DungeonName;
		raceText.Text = InfoCarrier.GetInfoCarrier().RaceName;
		classText.Text = InfoCarrier.GetInfoCarrier().ClassName;
		
		// The hint number is zero-padded to two digits. For example, 3 becomes "03", giving key
		// Kingdom_Hints_03, while 12 stays "12".
		string hintNum = KingdomManager.kingdom.HintNum.ToString();
		if (hintNum.Length <= 1)
			hintNum = "0" + hintNum;
		advice.Text = TextManager.getTextManager().GetText("Kingdom_Hints_" + hintNum);
		// The advice text is recentred on every refresh because a new hint can change its height.
		advice.transform.localPosition = new Vector3(advicePanel.Width/2 - advice.Width/2,advicePanel.Height/2 + advice.Height/2,-0.05f);

		
		// The toggle's state and its "x" or empty text both mirror
		// KingdomManager.kingdom.AutoAdvance.
		autoAdvanceButton.ToggledOn = KingdomManager.kingdom.AutoAdvance;
		
		if (KingdomManager.kingdom.AutoAdvance)
			autoAdvanceButton.Text = "x";
		else
			autoAdvanceButton.Text = string.Empty;
		
		autoAdvanceButton.MouseOut();

		// The lists are emptied and the cancel events are reset to their base pair. The
		// preparation loop below appends a RemovePrepEvent to cancel for each removable
		// preparation, so without this reset, repeated refreshes would stack duplicates.
		prepButtons.ClearScrollObjects();
        questButtons.ClearScrollObjects();
        cancelButton.ClearAllEvents();
		cancelButton.AddEvent(MouseEventType.mouseClick, typeof(ClearSetupEvent));
		cancelButton.AddEvent(MouseEventType.mouseClick, typeof(SetStateEvent), KingdomState.Building);
		
		prevRunButton.ClearAllEvents();
		bool hasDungeon = false;
		bool hasRace = false;
		bool hasClass = false;
		
		// A temporary race instance is built only to read its display name for the
		// RaceChoiceEvent. Class is handled the same way below.
		if(InfoCarrier.GetInfoCarrier().PrevRaceChoice != null)
		{
			hasRace = true;
			string raceName = ((PlayerRace)InstanceBuilder.Build(InfoCarrier.GetInfoCarrier().PrevRaceChoice)).Name;
			prevRunButton.AddEvent(MouseEventType.mouseClick, typeof(RaceChoiceEvent), InfoCarrier.GetInfoCarrier().PrevRaceChoice, raceName);		
		}

		if(InfoCarrier.GetInfoCarrier().PrevClassChoice != null)
		{
			hasClass = true;
			string className = ((PlayerClass)InstanceBuilder.Build(InfoCarrier.GetInfoCarrier().PrevClassChoice)).Name;
			prevRunButton.AddEvent(MouseEventType.mouseClick, typeof(ClassChoiceEvent), InfoCarrier.GetInfoCarrier().PrevClassChoice, className);		
		}
		
		// The previous quest is matched by runtime type against the current quests. Every match
		// adds a SetQuestEvent, but no has-flag is set, so the quest does not affect enabling or
		// routing.
		if(InfoCarrier.GetInfoCarrier().PrevActiveQuest != null)
		{
			foreach(QuestBase qb in KingdomManager.questManager.CurrentQuests)
			{
				if (qb.GetType() == InfoCarrier.GetInfoCarrier().PrevActiveQuest.GetType())
					prevRunButton.AddEvent(MouseEventType.mouseClick, typeof(SetQuestEvent), qb, qb.Name);		
			}
		}
		
		// The previous dungeon counts only if a dungeon building of that type still exists. A
		// tutorial dungeon clears all three flags, which disables the button even though race and
		// class events were already added.
		if(InfoCarrier.GetInfoCarrier().PrevDungeon != null)
		{
			foreach(DungeonBuildingBase db in KingdomManager.kingdom.Dungeons)
			{
					if (db.DungeonType == InfoCarrier.GetInfoCarrier().PrevDungeon)
					{			
						hasDungeon = true;
						prevRunButton.AddEvent(MouseEventType.mouseClick, typeof(SetDungeonEvent), db.Dungeon,db.Name,false);	
					}
			}
			if (InfoCarrier.GetInfoCarrier().PrevDungeon == typeof(TutorialDungeon01) || InfoCarrier.GetInfoCarrier().PrevDungeon == typeof(TutorialDungeon02) || InfoCarrier.GetInfoCarrier().PrevDungeon == typeof(TutorialDungeon03) || InfoCarrier.GetInfoCarrier().PrevDungeon == typeof(TutorialDungeon04))
			{ hasDungeon = false; hasRace = false; hasClass = false; }
		}
		
		// Routing picks the first incomplete step. With all three flags set it goes to
		// Preparation. With no dungeon it goes to Map. With a dungeon but a missing race or class
		// it goes to RaceClassChoice. For example, a previous race and class whose dungeon
		// building is gone goes to Map.
		if (hasDungeon && hasRace && hasClass)
			prevRunButton.AddEvent(MouseEventType.mouseClick, typeof(SetStateEvent), KingdomState.Preparation);
		else if(!hasDungeon)
			prevRunButton.AddEvent(MouseEventType.mouseClick, typeof(SetStateEvent), KingdomState.Map);
		else if(!hasRace || !hasClass)
			prevRunButton.AddEvent(MouseEventType.mouseClick, typeof(SetStateEvent), KingdomState.RaceClassChoice);
		
		// The button is on only when something from the previous run can be repeated.
		prevRunButton.ButtonEnabled = hasDungeon || hasRace || hasClass;
		
		randomRunButton.ClearAllEvents();
		randomRunButton.AddEvent(MouseEventType.mouseClick, typeof(RandomRunEvent));		
		
		// Random run stays disabled unless a quest manager exists and CityExpansionQuest is in its
		// completed list.
		randomRunButton.ButtonEnabled = false;
		if (KingdomManager.questManager != null && KingdomManager.questManager.CompleteQuests.Contains(typeof(CityExpansionQuest)))
		{
			randomRunButton.ButtonEnabled = true;
		}
		
		// The cost is reset here and re-summed from every building's current preparation, whether
		// or not the list is visible. For example, preparations costing 50 and 30 give 80.
		KingdomManager.kingdom.PreparationCost = 0;
		
		// Quest buttons are only built while the quest list is visible, so setState must set
		// visibility before calling RefreshPanel.
		if (questButtons.Visible)
		{
			foreach(QuestBase questBase in KingdomManager.questManager.CurrentQuests)
			{
				if (!questBase.Hidden)
				{
					TextToggleButton ttb = TextToggleButton.CreateNew(5,1,questBase.Name,21508, "fonts/Harmony");
					questButtons.AddScrollObject(ttb);
					
					// The toggledOn state is fired before the SetQuestSelectionEvent handlers are
					// attached, so those handlers are not part of this initial firing.
					if (questBase.Selected)
						ttb.FireEvent(MouseEventToggles.toggledOn);
					
					ttb.AddEvent(MouseEventToggles.toggledOn, typeof(SetQuestSelectionEvent), questBase, true);
					ttb.AddEvent(MouseEventToggles.toggledOff, typeof(SetQuestSelectionEvent), questBase, false);
					
					ttb.MouseOver();
					ttb.MouseOut();
				}
			}
		}
		
		
		
		foreach(BuildingBase building in KingdomManager.kingdom.Buildings)
		{
			if (building.CurrentPrep != null)
			{
				KingdomManager.kingdom.PreparationCost += building.CurrentPrep.Cost;
				if(prepButtons.Visible)
				{
					TextButton tb = TextButton.CreateNew(5,1,building.CurrentPrep.ListText, "fonts/Arial 24");
					prepButtons.AddScrollObject(tb);
					
					if (building.CurrentPrep.Removable)
					{
						tb.ToolTip = TextManager.getTextManager().GetText("Kingdom_prep_cancel");
						tb.AddEvent(MouseEventType.mouseClick, typeof(RemovePrepEvent), building.CurrentPrep);
						// Each removable preparation is also bound to cancel, so cancelling
						// removes every removable preparation before returning to Building.
						cancelButton.AddEvent(MouseEventType.mouseClick, typeof(RemovePrepEvent), building.CurrentPrep);
					}
					else
						tb.ToolTip = TextManager.getTextManager().GetText("Kingdom_prep_cannotCancel");					
				}
			}
		}
		
		preparationGoldDisplay.Text = TextManager.getTextManager().GetText("Kingdom_prepcost_display") + KingdomManager.kingdom.PreparationCost;
		// The prefixed text is used only when gold is strictly below the cost. Equal gold and cost
		// keeps the plain text.
		if (KingdomManager.kingdom.Gold < KingdomManager.kingdom.PreparationCost)
			preparationGoldDisplay.Text = "!#a#!" + TextManager.getTextManager().GetText("Kingdom_prepcost_display") + KingdomManager.kingdom.PreparationCost;

		// The state buttons are re-enabled on every refresh, and then disabled again, along with
		// cancel, while a first or second tutorial dungeon building exists.
		mapButton.ButtonEnabled = true;
		raceClassButton.ButtonEnabled = true;
		prepsButton.ButtonEnabled = true;
		mapButton.MouseOut();
		raceClassButton.MouseOut();
		prepsButton.MouseOut();
		
		if (KingdomStateHandler.BuildingExists(typeof(TutorialDungeon01_Building)) || KingdomStateHandler.BuildingExists(typeof(TutorialDungeon02_Building)))
		{
			mapButton.ButtonEnabled = false;
			raceClassButton.ButtonEnabled = false;
			prepsButton.ButtonEnabled = false;
			cancelButton.ButtonEnabled = false;
		}
		
	}

	public void setState(KingdomState kingdomState)
	{
		// These are the defaults for every state: play and cancel off, hint 0, advice hidden and
		// moved aside, preparations shown and quests hidden. Each case below overrides only what
		// differs.
		playButton.ButtonEnabled = false;
		cancelButton.ButtonEnabled = false;
		EventManager.AddEvent(new SetHintEvent(0));
		advicePanel.Visible = false;
		advicePanel.transform.localPosition = new Vector3(33.3f,3,-0.1f);
		prepButtons.Visible = true;
		preparationGoldDisplay.Visible = true;
		questButtons.Visible = false;
		questListTitle.Visible = false;

		switch (kingdomState)
		{
			case KingdomState.Building:
				// Building, Map and RaceClassChoice set hintPrefix. Preparation leaves the
				// previous value in place.
				hintPrefix = "Kingdom_Hints_Building_";
				advicePanel.Visible = true;
				advicePanel.transform.localPosition = new Vector3(0.3f,3,-0.1f);
				prepButtons.Visible = false;
				preparationGoldDisplay.Visible = false;
				
				mapButton.ToggledOn = false;
				raceClassButton.ToggledOn = false;
				prepsButton.ToggledOn = false;
			break;
			
			case KingdomState.Map:
				hintPrefix = "Kingdom_Hints_Map_";
				// The quest list replaces the advice panel only when at least one non-hidden quest
				// exists.
				bool hasQuest = false;
				foreach(QuestBase qb in KingdomManager.questManager.CurrentQuests)
				{
					if (!qb.Hidden)
						hasQuest = true;
				}
				if (!hasQuest)
				{
					advicePanel.Visible = true;
					advicePanel.transform.localPosition = new Vector3(0.3f,3,-0.1f);
				}
				else
				{
					questButtons.Visible = true;
					questListTitle.Visible = true;
				}
				prepButtons.Visible = false;
				preparationGoldDisplay.Visible = false;
				
				cancelButton.ButtonEnabled = true;
				mapButton.ToggledOn = true;
				raceClassButton.ToggledOn = false;
				prepsButton.ToggledOn = false;
			break;
			case KingdomState.RaceClassChoice:
				hintPrefix = "Kingdom_Hints_RaceClass_";
				advicePanel.Visible = true;
				advicePanel.transform.localPosition = new Vector3(0.3f,3,-0.1f);
				prepButtons.Visible = false;
				preparationGoldDisplay.Visible = false;
				
				cancelButton.ButtonEnabled = true;
				mapButton.ToggledOn = false;
				raceClassButton.ToggledOn = true;
				prepsButton.ToggledOn = false;
			break;
			// Preparation keeps the defaults, so the preparation list and the cost display stay
			// visible with the advice hidden.
			case KingdomState.Preparation:
				cancelButton.ButtonEnabled = true;
				mapButton.ToggledOn = false;
				raceClassButton.ToggledOn = false;
				prepsButton.ToggledOn = true;
			break;
		}
		
		mapButton.MouseOut();
		raceClassButton.MouseOut();
		prepsButton.MouseOut();
		
		// Play is enabled only when class, race and dungeon are all non-null.
		if (InfoCarrier.GetInfoCarrier().ClassChoice != null && InfoCarrier.GetInfoCarrier().RaceChoice != null && InfoCarrier.GetInfoCarrier().Dungeon != null)
		{
			playButton.ButtonEnabled = true;
		}
		
		// RefreshPanel runs last because it builds quest and preparation buttons only for groups
		// made visible above.
		RefreshPanel();
	}
}
