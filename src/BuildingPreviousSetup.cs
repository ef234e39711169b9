/*
 * Creates a single button that restores the previous run's dungeon, race and class on click,
 * adding one event per remembered choice and then a state change. With all three remembered, the
 * click goes to Preparation; with no dungeon it goes to Map; otherwise it goes to race and class
 * choice. The button is disabled when nothing is remembered.
 */
using UnityEngine;

public class BuildingPreviousSetup : BuildingBase
{
	public BuildingPreviousSetup () : base(KingdomManager.interfaceManager.KingdomPanel)
	{
		this.canUpgrade = false;
		this.name = "previous run";
		string spritePath = "textures/Panels/Kingdom/mapButton_Normal";
		this.buildingButton = TextButton.CreateNew (6, 1, TextManager.getTextManager().GetText("Setup_PreviousRun"));
		this.parentPanel.AddChild (buildingButton);
		this.buildingButton.transform.localPosition = new Vector3 (12.5f, 1f, -1.0f);
		buildingButton.ToolTip = TextManager.getTextManager ().GetText("Setup_PreviousRun_Tooltip");

		bool hasDungeon = false, hasRace = false, hasClass = false;

		UnityEngine.Debug.Log("DUNGEON");
		if(InfoCarrier.GetInfoCarrier().PrevDungeon != null)
		{
			// Checks the remembered dungeon type against every kingdom dungeon building, and each
			// match adds a SetDungeonEvent.
			foreach(DungeonBuildingBase dungeonBuilding in KingdomManager.kingdom.Dungeons)
			{
				if(dungeonBuilding.Dungeon.GetType() == InfoCarrier.GetInfoCarrier().PrevDungeon)
				{
					hasDungeon = true;
					buildingButton.AddEvent (MouseEventType.mouseClick, typeof(SetDungeonEvent), dungeonBuilding.Dungeon, dungeonBuilding.Name, false);
				}
			}
		}

		UnityEngine.Debug.Log("RACE");
		if(InfoCarrier.GetInfoCarrier().PrevRaceChoice != null)
		{
			hasRace = true;
			string raceName = ((PlayerRace)InstanceBuilder.Build(InfoCarrier.GetInfoCarrier().PrevRaceChoice)).Name;
			buildingButton.AddEvent (MouseEventType.mouseClick, typeof(RaceChoiceEvent), InfoCarrier.GetInfoCarrier().PrevRaceChoice, raceName);
		}

		UnityEngine.Debug.Log("CLASS");
		if(InfoCarrier.GetInfoCarrier().PrevClassChoice != null)
		{
			hasClass = true;
			string className = ((PlayerClass)InstanceBuilder.Build(InfoCarrier.GetInfoCarrier().PrevClassChoice)).Name;
			buildingButton.AddEvent (MouseEventType.mouseClick, typeof(ClassChoiceEvent), InfoCarrier.GetInfoCarrier().PrevClassChoice, className);
		}

		UnityEngine.Debug.Log("ACCESS?");
		// Example: a remembered dungeon and race but no class give RaceClassChoice. A race and
		// class but no dungeon give Map, because the dungeon check comes first.
		if(hasDungeon && hasRace && hasClass)
		{
			buildingButton.AddEvent (MouseEventType.mouseClick, typeof(SetStateEvent), KingdomState.Preparation);
		} else if(!hasDungeon)
		{
			buildingButton.AddEvent (MouseEventType.mouseClick, typeof(SetStateEvent), KingdomState.Map);
		} else if(!hasRace || !hasClass)
		{
			buildingButton.AddEvent (MouseEventType.mouseClick, typeof(SetStateEvent), KingdomState.RaceClassChoice);
		}
		UnityEngine.Debug.Log("DISABLE");

		if(!hasDungeon && !hasRace && !hasClass)
			this.buildingButton.ButtonEnabled = false;
	}
		
}
