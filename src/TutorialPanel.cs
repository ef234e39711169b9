/*
 * Builds a menu, never auto-removed, for starting one of four tutorial dungeons, plus a Cancel
 * button that closes it. Each tutorial button registers four click events in order: set the
 * dungeon, choose human as the race, choose a class, then start play. PopulatePanel stacks the
 * buttons upward from Cancel and places the title above them. RefreshPanel only sizes the frame to
 * the title's height and centres the panel.
 */
using UnityEngine;

public class TutorialPanel : InfoPanelBase
{
	public TextMeshBase menuText;
	public TextButton btnTut2;
	public TextButton btnTut3;
	public TextButton btnCancel;
	public TextButton btnTut1;
	public TextButton btnSettings;
	public TextButton btnTut4;
	public bool inGame;

	public TutorialPanel()
	{
	}

	// never go away
	protected override void SetupDDGameObject(){
		base.SetupDDGameObject();
		this.RemoveOn = RemoveOnEnum.Never;
	}

	public static TutorialPanel CreateNew(bool _inGame)
	{
		GameObject newGO = new GameObject();

		TutorialPanel ctrl = (TutorialPanel)newGO.AddComponent(typeof(TutorialPanel));

		ctrl.PopulatePanel();

		ctrl.RefreshPanel();

		EventManager.AddEvent(new UIRegisterPopupPanelEvent(ctrl));

		return (TutorialPanel)ctrl;
	}

	protected override void PopulatePanel(){
		transform.position = new Vector3(5.5f, 5f, -10);

		menuText = TextMeshBase.CreateNew();
		menuText.Text = "Tutorials";
		AddChild(menuText);


		btnCancel = TextButton.CreateNew(5,1,"Cancel");
		AddChild(btnCancel);
		btnCancel.transform.localPosition = new Vector3(1,1,-1);
		// Cancel and the tutorial buttons respond to mouseClick, whereas the other menus bind
		// mouseRelease.
		btnCancel.AddEvent(MouseEventType.mouseClick, typeof(UIClosePanelEvent), this);

		btnTut4 = TextButton.CreateNew(5, 1, TextManager.getTextManager().GetText("Dungeon_Tut4_Name"));
		AddChild(btnTut4);

		// The tooltip text comes from the matching description key.
		btnTut4.ToolTip = TextManager.getTextManager().GetText("Dungeon_Tut4_Desc");

		// Each button sits 0.5 above the top of the one below it. With every button 1 high, the
		// tutorial buttons land at y 2.5, 4, 5.5 and 7 above Cancel at y 1.
		btnTut4.transform.localPosition = btnCancel.transform.localPosition + new Vector3(0, 0.5f + btnCancel.Height, 0);

		// Tutorial 4 uses the regular fighter class, while tutorials 1 to 3 use the tutorial
		// fighter class.
		btnTut4.AddEvent(MouseEventType.mouseClick, typeof(SetDungeonEvent), new TutorialDungeon04(), TextManager.getTextManager().GetText("Dungeon_Tut4_Name"), false);
		btnTut4.AddEvent(MouseEventType.mouseClick, typeof(RaceChoiceEvent), typeof(RaceHuman), TextManager.getTextManager().GetText("RaceName_Human"));
		btnTut4.AddEvent(MouseEventType.mouseClick, typeof(ClassChoiceEvent), typeof(ClassFighter), TextManager.getTextManager().GetText("ClassName_Fighter"));
		btnTut4.AddEvent(MouseEventType.mouseClick, typeof(GoPlayEvent));

		btnTut3 = TextButton.CreateNew(5, 1, TextManager.getTextManager().GetText("Dungeon_Tut3_Name"));
		AddChild(btnTut3);

		btnTut3.ToolTip = TextManager.getTextManager().GetText("Dungeon_Tut3_Desc");

		btnTut3.transform.localPosition = btnTut4.transform.localPosition + new Vector3(0, 0.5f + btnTut4.Height, 0);

		btnTut3.AddEvent(MouseEventType.mouseClick, typeof(SetDungeonEvent), new TutorialDungeon03(), TextManager.getTextManager().GetText("Dungeon_Tut3_Name"), false);
		btnTut3.AddEvent(MouseEventType.mouseClick, typeof(RaceChoiceEvent), typeof(RaceHuman), TextManager.getTextManager().GetText("RaceName_Human"));
		btnTut3.AddEvent(MouseEventType.mouseClick, typeof(ClassChoiceEvent), typeof(ClassTutorialFighter), TextManager.getTextManager().GetText("ClassName_TutorialFighter"));
		btnTut3.AddEvent(MouseEventType.mouseClick, typeof(GoPlayEvent));

		btnTut2 = TextButton.CreateNew(5, 1, TextManager.getTextManager().GetText("Dungeon_Tut2_Name"));
		AddChild(btnTut2);

		btnTut2.ToolTip = TextManager.getTextManager().GetText("Dungeon_Tut2_Desc");

		btnTut2.transform.localPosition = btnTut3.transform.localPosition + new Vector3(0, 0.5f + btnCancel.Height, 0);

		btnTut2.AddEvent(MouseEventType.mouseClick, typeof(SetDungeonEvent), new TutorialDungeon02(), TextManager.getTextManager().GetText("Dungeon_Tut2_Name"), false);
		btnTut2.AddEvent(MouseEventType.mouseClick, typeof(RaceChoiceEvent), typeof(RaceHuman), TextManager.getTextManager().GetText("RaceName_Human"));
		btnTut2.AddEvent(MouseEventType.mouseClick, typeof(ClassChoiceEvent), typeof(ClassTutorialFighter), TextManager.getTextManager().GetText("ClassName_TutorialFighter"));
		btnTut2.AddEvent(MouseEventType.mouseClick, typeof(GoPlayEvent));

		btnTut1 = TextButton.CreateNew(5, 1, TextManager.getTextManager().GetText("Dungeon_Tut1_Name"));
		AddChild(btnTut1);

		btnTut1.ToolTip = TextManager.getTextManager().GetText("Dungeon_Tut1_Desc");

		btnTut1.transform.localPosition = btnTut2.transform.localPosition + new Vector3(0, 0.5f + btnTut2.Height, 0);

		btnTut1.AddEvent(MouseEventType.mouseClick, typeof(SetDungeonEvent), new TutorialDungeon01(), TextManager.getTextManager().GetText("Dungeon_Tut1_Name"), false);
		btnTut1.AddEvent(MouseEventType.mouseClick, typeof(RaceChoiceEvent), typeof(RaceHuman), TextManager.getTextManager().GetText("RaceName_Human"));
		btnTut1.AddEvent(MouseEventType.mouseClick, typeof(ClassChoiceEvent), typeof(ClassTutorialFighter), TextManager.getTextManager().GetText("ClassName_TutorialFighter"));
		btnTut1.AddEvent(MouseEventType.mouseClick, typeof(GoPlayEvent));


		// The title goes above Tutorial 1 by its own height plus the gap. Its y then sets the
		// frame height in RefreshPanel.
		menuText.transform.localPosition = btnTut1.transform.localPosition + new Vector3(0, 0.5f + btnTut1.Height + menuText.Height, 0);

	}

	public override void PlayerInteract()
	{
	}

	// positions all of the elemnets in the HUD based on the size of the screen
	public override void RefreshPanel(){
		base.RefreshPanel();

		// The frame is 7 wide and one unit taller than the title's y. A title at y 10 gives a
		// frame 11 high, so centring on (10,10) puts the panel's y at 10 - 5.5 = 4.5.
		this.SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(   0,   0, 128, 128),
		                   7, menuText.transform.localPosition.y+1);
		transform.position = new Vector3(10 - Width/2, 10 - Height/2, transform.position.z);
		// Visible is forced on at every refresh.
		Visible = true;
	}
}
