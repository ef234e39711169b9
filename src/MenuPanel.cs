/*
 * Builds the system menu: a title above a stack of retire, restart, volume, fullscreen and
 * back-to-game buttons. CreateNew stores inGame before PopulatePanel and RefreshPanel run, because
 * RefreshPanel reads it. It decides the retire button's text and action, and whether restart takes
 * a place in the stack. PopulatePanel creates the buttons and their fixed release events.
 * RefreshPanel lays them out from the bottom up, sizes the frame to the stack and centres the
 * panel.
 */
using UnityEngine;

public class MenuPanel : InfoPanelBase
{
	public TextMeshBase menuText;
	public TextButton btnFullscreen;
	public TextButton btnVolume;
	public TextButton btnRetire;
	public TextButton btnBackToGame;
	public TextButton btnSettings;
	public TextButton btnRestart;
	public bool inGame;

	public MenuPanel()
	{
	}

	// never go away
	protected override void SetupDDGameObject(){
		base.SetupDDGameObject();
		this.RemoveOn = RemoveOnEnum.Never;
	}

	public static MenuPanel CreateNew(bool _inGame)
	{
		GameObject newGO = new GameObject();

		MenuPanel ctrl = (MenuPanel)newGO.AddComponent(typeof(MenuPanel));

		// This must be set before RefreshPanel below, which branches on it.
		ctrl.inGame = _inGame; 

		ctrl.PopulatePanel();

		ctrl.RefreshPanel();

		EventManager.AddEvent(new UIRegisterPopupPanelEvent(ctrl));

		return (MenuPanel)ctrl;
	}

	protected override void PopulatePanel(){
		transform.position = new Vector3(5.5f, 5f, -10);

		menuText = TextMeshBase.CreateNew();
		menuText.Text = TextManager.getTextManager().GetText("System_Menu");
		AddChild(menuText);

		btnRetire = TextButton.CreateNew(5,1,TextManager.getTextManager().GetText("System_Retire"));
		AddChild(btnRetire);

		btnRestart = TextButton.CreateNew(5,1,TextManager.getTextManager().GetText("System_RestartRun"));
		AddChild(btnRestart);

		// The label shows AudioListener.volume as a whole percentage. For example, 0.756 gives 75.
		btnVolume = TextButton.CreateNew(5, 1, string.Format(TextManager.getTextManager().GetText("System_Volume"), Mathf.Floor(AudioListener.volume*100)));
		AddChild(btnVolume);

		btnVolume.AddEvent(MouseEventType.mouseRelease, typeof(VolumeCycleEvent), btnVolume);

		btnFullscreen = TextButton.CreateNew(5, 1, TextManager.getTextManager().GetText("System_Fullscreen"));
		AddChild(btnFullscreen);

		btnFullscreen.AddEvent(MouseEventType.mouseRelease, typeof(FullscreenToggleEvent));
		// One release both toggles fullscreen and closes this menu.
		btnFullscreen.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), this);


		btnBackToGame = TextButton.CreateNew(5,1,TextManager.getTextManager().GetText("System_BackToGame"));
		AddChild(btnBackToGame);

		btnBackToGame.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), this);

	}

	public override void PlayerInteract()
	{
	}

	// positions all of the elemnets in the HUD based on the size of the screen
	public override void RefreshPanel(){
		base.RefreshPanel();

		// Layout grows upward from the retire button at (1,1). Each later element sits above the
		// one below it by that element's height plus a 0.5 gap.
		btnRetire.transform.localPosition = new Vector3(1,1,-1);
		if(inGame){
			btnRetire.Text = TextManager.getTextManager().GetText("System_Surrender");

			// In the three tutorial dungeons listed, unless the run is a puzzle dungeon, retire
			// and restart only show a denial message.
			if((GameManager.gridManager.RootDungeon.GetType() == typeof(TutorialDungeonLiveFire) || GameManager.gridManager.RootDungeon.GetType() == typeof(TutorialDungeon01) || GameManager.gridManager.RootDungeon.GetType() == typeof(TutorialDungeon02)) && !InfoCarrier.GetInfoCarrier().IsPuzzleDungeon)
			{
				btnRetire.AddEvent(MouseEventType.mouseRelease, typeof(UIShowMessageEvent), TextManager.getTextManager().GetText("System_SurrenderDeny"));
				btnRestart.AddEvent(MouseEventType.mouseRelease, typeof(UIShowMessageEvent), TextManager.getTextManager().GetText("System_SurrenderDeny"));

			}
			else
			{
				// Otherwise retire opens a confirmation that carries DungeonDeathExitEvent, with
				// an empty argument array, as the action to take.
				btnRetire.AddEvent(MouseEventType.mouseRelease, typeof(ConfirmChoiceEvent), TextManager.getTextManager().GetText("System_SurrenderConfirm"), typeof(DungeonDeathExitEvent), new object[0]);
				btnRestart.AddEvent(MouseEventType.mouseRelease, typeof(RestartRunEvent), true, false);
			}

			btnRestart.transform.localPosition = btnRetire.transform.localPosition + new Vector3(0, 0.5f + btnRetire.Height, 0);
		}else{
			btnRetire.Text = TextManager.getTextManager().GetText("System_Logout");
			btnRetire.AddEvent(MouseEventType.mouseRelease, typeof(LogoutGameEvent));

			// Outside a game, restart gets no action here. It keeps retire's x and y and is only
			// offset by 3 in z, so volume ends up directly above retire.
			btnRestart.transform.localPosition = btnRetire.transform.localPosition + new Vector3(0, 0, 3);
		}
		btnVolume.transform.localPosition = new Vector3(btnRestart.transform.localPosition.x, btnRestart.transform.localPosition.y + 0.5f + btnRestart.Height, -1);

		btnFullscreen.transform.localPosition = btnVolume.transform.localPosition + new Vector3(0, 0.5f + btnRetire.Height, 0);

		btnBackToGame.transform.localPosition = btnFullscreen.transform.localPosition + new Vector3(0, 0.5f + btnFullscreen.Height, 0);

		menuText.transform.localPosition = btnBackToGame.transform.localPosition + new Vector3(0, 0.5f + btnBackToGame.Height + menuText.Height, 0);

		// The label names the mode a click would switch to.
		if(Screen.fullScreen)
			btnFullscreen.Text = TextManager.getTextManager().GetText("System_Windowed");
		else
			btnFullscreen.Text = TextManager.getTextManager().GetText("System_Fullscreen");
			
		
		

		
		// The frame is 7 wide and reaches one unit above the title. The panel is then centred on
		// the point (10,10) using the resulting Width and Height.
		this.SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(   0,   0, 128, 128),
		                   7, menuText.transform.localPosition.y+1);
		transform.position = new Vector3(10 - Width/2, 10 - Height/2, transform.position.z);
		Visible = true;
	}
}
