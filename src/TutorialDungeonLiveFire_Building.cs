/*
 * Map building for the live-fire tutorial dungeon. Clicking its button registers this dungeon, a
 * human race, the tutorial fighter class, and then GoPlayEvent.
 */
using UnityEngine;

public class TutorialDungeonLiveFire_Building : DungeonBuildingBase
{
	public TutorialDungeonLiveFire_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_TutLiveFire_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_TutLiveFire_Desc");
		this.dungeon = new TutorialDungeonLiveFire();
		// There is no default position: each branch sets mapPos itself.
		if (InfoCarrier.GetInfoCarrier().DemoMode)
		{
			this.mapPos = new Vector2(10.5f, 13.5f);
		}
		else
		{
			// Only outside demo mode does the constructor queue a UIShowMapEvent and move the main
			// map's go-to-kingdom button to (1, 100, -1).
			this.mapPos = new Vector2(10f, 10f);
			EventManager.AddEvent(new UIShowMapEvent());
			KingdomManager.interfaceManager.MainMapPanel.goToKingdomButton.LocalPosition = new Vector3(1f, 100f, -1f);
		}
	}

	public override void SetupDungeon()
	{
		this.parentPanel = KingdomManager.interfaceManager.MainMapPanel;
		base.SetupDungeon();
	}

	protected override void SetupButtons()
	{
		base.SetupButtons();
		// The events are added in a fixed order, ending with GoPlayEvent. This first event carries
		// this.Dungeon, an empty string and false.
		this.buildingButton.AddEvent(MouseEventType.mouseClick, typeof(SetDungeonEvent), new object[]
		{
			this.Dungeon,
			string.Empty,
			false
		});
		// The race and class display names are looked up through TextManager.
		this.buildingButton.AddEvent(MouseEventType.mouseClick, typeof(RaceChoiceEvent), new object[]
		{
			typeof(RaceHuman),
			TextManager.getTextManager().GetText("RaceName_Human")
		});
		this.buildingButton.AddEvent(MouseEventType.mouseClick, typeof(ClassChoiceEvent), new object[]
		{
			typeof(ClassTutorialFighter),
			TextManager.getTextManager().GetText("ClassName_TutorialFighter")
		});
		this.buildingButton.AddEvent(MouseEventType.mouseClick, typeof(GoPlayEvent), new object[0]);
	}
}
