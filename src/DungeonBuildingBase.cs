/*
 * Represents one dungeon site on the kingdom map: it holds the display text, the dungeon builder
 * it launches, a map button, and the saved run history from which a completion percentage is kept.
 * A subclass sets name, description, dungeon and mapPos in its constructor, and it assigns
 * parentPanel before it calls SetupDungeon. SetupDungeon registers the site with the kingdom,
 * builds the button and applies the state overlay. SetStateOverlay can be called again when the
 * kingdom state changes, and AddDungeonRun updates the victory sets and the percentage after each
 * run.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

public class DungeonBuildingBase
{
	protected ToggleButton buildingButton;
	protected AnimBase goldMuliplierSparkle;
	/// <summary>
	/// The panel that receives the map button. It must be set before SetupDungeon, because
	/// SetupButtons calls AddChild on it.
	/// </summary>
	protected InfoPanelBase parentPanel;
	
	protected string name;
	protected string description;
	
	protected int attempts;
	protected int wins;
	/// <summary>
	/// A whole-number percentage that only AddDungeonRun changes.
	/// </summary>
	protected int totalPercentage;
	
	/// <summary>
	/// Distinct class types seen in added runs, with each type stored once.
	/// </summary>
	protected List<Type> classVictories;
	protected AccoladesEnum accoladeVictories;
	
	protected DungeonBuilderBase dungeon;
	protected Vector2 mapPos;
	
	protected List<DungeonRunSaveData> runs;


	public DungeonBuildingBase()
	{
		runs = new List<DungeonRunSaveData>();
		classVictories = new List<Type>();
		accoladeVictories = AccoladesEnum.None;
	}

	//Accessors

	public string Name
	{
		get {return name;}
	}

	public string Description
	{
		get{return description;}
		set{description = value;}
	}

	public int Attempts
	{
		get {return attempts;}
		set {attempts = value; }
	}

	public int Wins
	{
		get {return wins;}
		set {wins = value;}
	}

	public int PercentageComplete
	{
		get {return totalPercentage;}
	}

	public AccoladesEnum AccoladeVictories
	{
		get {return accoladeVictories;}
	}

	public List<Type> ClassVictories
	{
		get {return classVictories;}
	}

	public DungeonBuilderBase Dungeon
	{
		get {return dungeon;}
	}

	public Type DungeonType
	{
		get{return dungeon.GetType();}
	}

	public ToggleButton BuildingButton
	{
		get {return buildingButton;}
	}

	/// <summary>
	/// Hidden from XML serialization; runs are saved and loaded through XML_DungeonRuns instead.
	/// </summary>
	[XmlIgnoreAttribute]
	public List<DungeonRunSaveData> DungeonRuns
	{
		get {return runs;}
		set {runs = value;}
	}

	/// <summary>
	/// An array view used for serialization. The getter copies the list, and the setter clears and
	/// refills the existing list instead of replacing it, so references to DungeonRuns stay valid.
	/// </summary>
	public DungeonRunSaveData[] XML_DungeonRuns
	{
		get{return runs.ToArray();}
		set{runs.Clear(); runs.AddRange(value);}
	}




	/// <summary>
	/// Order matters here: SetupButtons must create buildingButton before SetStateOverlay, which
	/// attaches the sparkle and the double-click event to that button.
	/// </summary>
	public virtual void SetupDungeon()
	{
		KingdomManager.kingdom.Dungeons.Add(this);

		SetupButtons();
		SetupOverlay();
		SetStateOverlay(KingdomManager.kingdom.CurrentState);
	}

	protected virtual void SetupButtons()
	{
		//Set The graphics for the base button
		int buttonTex = 21504;
		int buttonOver = 21505;
		int buttonClick = 21506;
		
		// Random-draw dungeons get a different base texture, while every building uses the same
		// hover and click textures.
		if(dungeon.RandomDraw)
			buttonTex = 21507;
		
		//create vertices
		Vector3 vertZero = new Vector3(0.6110016f, 0.07898192f, 0f);
		Vector3 vertOne = new Vector3(0.1479475f, 0.2957307f, 0f);
		Vector3 vertTwo = new Vector3(0.05927747f, 0.6110016f, 0f);
		Vector3 vertThree = new Vector3(0.2760263f, 0.8967159f, 0f);
		Vector3 vertFour = new Vector3(0.5617406f, 0.9755337f, 0f);
		Vector3 vertFive = new Vector3(0.945977f, 0.8671592f, 0f);
		Vector3 vertSix = new Vector3(1.123317f, 0.5715927f, 0f);
		Vector3 vertSeven = new Vector3(0.9952381f, 0.2366174f, 0f);
		
		//create list
		List<Vector3> verts = new List<Vector3>();
		
		// The eight points go to CreateClockwisePlane in this order and outline the button's
		// clickable shape.
		verts.Add(vertZero);
		verts.Add(vertOne);
		verts.Add(vertTwo);
		verts.Add(vertThree);
		verts.Add(vertFour);
		verts.Add(vertFive);
		verts.Add(vertSix);
		verts.Add(vertSeven);
		
		//create mesh
		Mesh bump = SpriteLoader.GetSpriteLoader().CreateClockwisePlane(verts);
		
		buildingButton = ToggleButton.CreateNew(1.1333333f, 1.1333333f, bump, buttonTex, buttonClick, buttonOver, buttonOver);
		parentPanel.AddChild(buildingButton);
		buildingButton.transform.localPosition = new Vector3(mapPos.x, mapPos.y, -1f);
		
		// Easy is the default, so any rating other than Normal, Hard or Vicious also shows the
		// easy text.
		string difficulty = TextManager.getTextManager().GetText("Dungeon_DifficultyEasy");
		switch(dungeon.DifficultyRating)
		{
			case Difficulty.Normal:
				difficulty = TextManager.getTextManager().GetText("Dungeon_DifficultyNormal");
				break;
			case Difficulty.Hard:
				difficulty = TextManager.getTextManager().GetText("Dungeon_DifficultyHard");
				break;
			case Difficulty.Vicious:
				difficulty = TextManager.getTextManager().GetText("Dungeon_DifficultyVicious");
				break;
		}
		
		// The tooltip is the name, then a line break, then the difficulty text.
		buildingButton.ToolTip = name + "\n" + difficulty;
		buildingButton.AddEvent(MouseEventType.mouseClick, typeof(ShowDungeonInfoEvent), this, true, false);
		buildingButton.AddEvent(MouseEventType.mouseOver, typeof(HighlightQuestEvent), this);
		buildingButton.AddEvent(MouseEventType.mouseOut, typeof(HideExtraInfoEvent));
		KingdomManager.kingdom.DungeonGroup.AddButton(buildingButton);
		
		//hide random dungeon
		if(dungeon.RandomDraw)
		{
			// The Contains check stops a repeated setup from adding the same building twice.
			if(!KingdomManager.kingdom.RandomDungeons.Contains(this))
				KingdomManager.kingdom.RandomDungeons.Add(this);

			// Random-draw buttons are parked at (-20, -20) until MoveButton places them somewhere
			// else.
			MoveButton(-20, -20);
		}
	}

	
	
	/// <summary>
	/// Keeps z at -1, the same depth that SetupButtons uses.
	/// </summary>
	public void MoveButton(float _x, float _y)
	{
		buildingButton.transform.localPosition = new Vector3(_x, _y, -1);
	}

	protected virtual void SetupOverlay()
	{
		
	}
	
	public virtual void Demolish()
	{
		// The button only exists once SetupButtons has run.
		if(buildingButton != null)
		{
			buildingButton.Destroy();
		}
	}
	
	public virtual void SetStateOverlay(KingdomState kingdomStates)
	{
		// Any earlier sparkle is destroyed first, so repeated calls do not stack effects.
		if(goldMuliplierSparkle != null)
		{
			goldMuliplierSparkle.Destroy();
		}

		// The sparkle appears only in the Map state, and only on the building whose dungeon type
		// matches the golden multiplier type.
		if(kingdomStates == KingdomState.Map && InfoCarrier.GetInfoCarrier().GoldenMultiplierDungeonType.Type == dungeon.GetType())
		{
			goldMuliplierSparkle = AnimParticles.CreateNew("textures/particles/fireParticle01", 0.5f, 1f, -0.5f, 0.6f, 0.8f, 0.2f, 50, 50, new Color[5] { new Color(0.25f, 0.11f, 0.05f), new Color(0.5f, 0.22f, 0.11f), new Color(1f, 0.45f, 0.23f), new Color(0.5f, 0.22f, 0.11f), new Color(0.25f, 0.11f, 0.05f) }, true, new Vector3(0f, 1.5f, 0f), new Vector3(0.5f, 1f, 0f), new Vector3(0f, 1f, 0f), new Vector3(0.5f, 0.5f, 0f), false, true, 0f, 100f, ParticleShaderEnum.additive, true, 20f, true);
			buildingButton.AddChild(goldMuliplierSparkle);
			goldMuliplierSparkle.transform.localPosition = new Vector4(0.5f, 0.5f, -0.5f);
			goldMuliplierSparkle.Play(0.1f, true);
		}
		
		// The double-click event is removed first and re-added below only when allowed, so each
		// call checks access again.
		buildingButton.RemoveEvent(MouseEventType.mouseDoubleClick, typeof(SetDungeonEvent));

		// With a ForceQuest, double-click is enabled only when that quest is among the current
		// quests or its type is in the completed list. Without a ForceQuest it is always enabled.
		if(dungeon.ForceQuest != null)
		{
			QuestBase foundQuest = null;
			foreach(QuestBase quest in KingdomManager.questManager.CurrentQuests)
			{
				if(quest.GetType() == dungeon.ForceQuest)
				{
					foundQuest = quest;
					break;
				}
					
			}

			if(foundQuest != null)
			{
				buildingButton.AddEvent(MouseEventType.mouseDoubleClick, typeof(SetDungeonEvent), dungeon, name, false);
			}

			foreach(Type type in KingdomManager.questManager.CompleteQuests)
			{
				if(type == dungeon.ForceQuest)
				{
					buildingButton.AddEvent(MouseEventType.mouseDoubleClick, typeof(SetDungeonEvent), dungeon, name, false);
					break;
				}
			}
		}
		else
		{
			buildingButton.AddEvent(MouseEventType.mouseDoubleClick, typeof(SetDungeonEvent), dungeon, name, false);
		}
	}



	//Misc

	public void AddDungeonRun(DungeonRunSaveData _dungeonRunSaveData)
	{
		// Every run passed in is recorded and its class counted; nothing here checks the run's
		// result.
		DungeonRuns.Add(_dungeonRunSaveData);
		
		if(!classVictories.Contains(_dungeonRunSaveData.Class.Type))
			classVictories.Add(_dungeonRunSaveData.Class.Type);
		
		// Badges are OR-ed into the accumulated flags, so an accolade flag stays set once earned.
		accoladeVictories = accoladeVictories | (AccoladesEnum)_dungeonRunSaveData.Badges;
		
		int possibleTotal = KingdomObject.GetFullClassList().Count + KingdomObject.GetFullAccoladeList().Count;
		int numVictories = 0;
		
		foreach(AccoladeBase accolade in KingdomObject.GetFullAccoladeList())
		{
			// An accolade counts only if all of its flag bits are set in the accumulated flags.
			if((accolade.FlagEnum & accoladeVictories) == accolade.FlagEnum)
			{
				numVictories++;
			}
		}
		
		numVictories += classVictories.Count;
		
		// Example: 6 classes plus 10 accolades gives 16 possible, and 3 class types plus 5
		// accolades gives 8, so 8 / 16 * 100 = 50. Flooring means 1 of 3 gives 33.
		totalPercentage = Mathf.FloorToInt((float)numVictories / (float)possibleTotal * 100f);
	}
}
