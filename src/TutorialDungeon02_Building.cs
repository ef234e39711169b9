/*
 * Map building for the second tutorial dungeon. Clicking its button registers this dungeon, a
 * human race and the tutorial fighter class, and then GoPlayEvent.
 */
using UnityEngine;

public class TutorialDungeon02_Building : DungeonBuildingBase
{
	public TutorialDungeon02_Building()
	{
		this.name = TextManager.getTextManager().GetText("Dungeon_Tut2_Name");
		this.description = TextManager.getTextManager().GetText("Dungeon_Tut2_Desc");
		this.dungeon = new TutorialDungeon02();
		this.mapPos = new Vector2(10f, 10f);
		if (InfoCarrier.GetInfoCarrier().DemoMode)
		{
			// In demo mode this replaces the default position (10, 10).
			this.mapPos = new Vector2(9.5f, 12f);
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
		// GoPlayEvent is added after the dungeon, race and class events. This first event passes
		// this.Dungeon with an empty string and false.
		this.buildingButton.AddEvent(MouseEventType.mouseClick, typeof(SetDungeonEvent), new object[]
		{
			this.Dungeon,
			string.Empty,
			false
		});
		// Here the race and class display names are literal strings, not lookups through
		// TextManager.
		this.buildingButton.AddEvent(MouseEventType.mouseClick, typeof(RaceChoiceEvent), new object[]
		{
			typeof(RaceHuman),
			"Human"
		});
		this.buildingButton.AddEvent(MouseEventType.mouseClick, typeof(ClassChoiceEvent), new object[]
		{
			typeof(ClassTutorialFighter),
			"Fighter"
		});
		this.buildingButton.AddEvent(MouseEventType.mouseClick, typeof(GoPlayEvent), new object[0]);
	}
}
