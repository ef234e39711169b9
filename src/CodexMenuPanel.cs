/*
 * Builds the menu page shown in the codex contents category: a column of system buttons for
 * returning to the game, fullscreen, volume, retiring and restarting. CreateNew stores the in-game
 * flag, the parent codex and the width before PopulatePanel, because the close events bind
 * myParent there and RefreshPanel centres the buttons on Width. RefreshPanel places the buttons
 * and binds retire and restart according to whether a dungeon is running.
 */
using UnityEngine;

public class CodexMenuPanel : CodexBasePanel
{
	//buttons and stuff
	public TextButton btnFullscreen;
	public TextButton btnVolume;
	public TextButton btnRetire;
	public TextButton btnBackToGame;
	public TextButton btnSettings;
	public TextButton btnRestart;
	public InfoPanelBase myParent;
	public bool inGame;
	
	public CodexMenuPanel () {}
	
	public static CodexMenuPanel CreateNew(bool _inGame, float _width, InfoPanelBase _parent)
	{
		GameObject go = new GameObject();
		CodexMenuPanel cmenup = (CodexMenuPanel)go.AddComponent(typeof(CodexMenuPanel));
		cmenup.inGame = _inGame;
		cmenup.myParent = _parent;
		cmenup.Width = _width;
		cmenup.PopulatePanel();
		cmenup.RefreshPanel();
		return cmenup;
	}
	
	protected override void PopulatePanel()
	{
		
		//button initialization
		btnRetire = TextButton.CreateNew(5, 1, TextManager.getTextManager().GetText("System_Retire"));
		AddChild(btnRetire);
		
		btnRestart = TextButton.CreateNew(5, 1, TextManager.getTextManager().GetText("System_RestartRun"));
		AddChild(btnRestart);

		// The volume label shows the listener volume as a whole percentage: 0.756 gives 75.
		btnVolume = TextButton.CreateNew(5, 1, string.Format(TextManager.getTextManager().GetText("System_Volume"), Mathf.Floor(AudioListener.volume * 100)));
		AddChild(btnVolume);
		btnVolume.AddEvent (MouseEventType.mouseRelease, typeof(VolumeCycleEvent), btnVolume);
		
		btnFullscreen = TextButton.CreateNew(5, 1, TextManager.getTextManager().GetText("System_Fullscreen"));
		AddChild(btnFullscreen);
		// A click on this button fires both the fullscreen toggle and a close of the codex.
		btnFullscreen.AddEvent(MouseEventType.mouseRelease, typeof(FullscreenToggleEvent));
		// myParent is the codex this page is shown in, set before PopulatePanel.
		btnFullscreen.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), myParent);
		
		btnBackToGame = TextButton.CreateNew(5, 1, TextManager.getTextManager().GetText("System_BackToGame"));
		AddChild(btnBackToGame);
		btnBackToGame.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), myParent);
	}
	
	/// <summary>
	/// Left empty, so interacting with the menu page itself does nothing.
	/// </summary>
	public override void PlayerInteract()
	{
	}
	
	public override void RefreshPanel()
	{
		base.RefreshPanel();
		
		//position buttons; put here instead of PopulatePanel because otherwise they won't update relative position when the Width gets updated later
		float buttonX = Width/2 - btnRetire.Width/2;
		btnBackToGame.transform.localPosition = new Vector3(buttonX, 9 - btnBackToGame.Height, -0.1f);
		btnFullscreen.transform.localPosition = new Vector3(buttonX, btnBackToGame.transform.localPosition.y-0.5f-btnFullscreen.Height, -0.1f);
		btnVolume.transform.localPosition = new Vector3(buttonX, btnFullscreen.transform.localPosition.y-0.5f-btnVolume.Height, -1f);
		btnRetire.transform.localPosition = new Vector3(buttonX, btnVolume.transform.localPosition.y-0.5f-btnRetire.Height, -1f);
		if(inGame) {
			btnRetire.Text  = TextManager.getTextManager().GetText("System_Surrender");
			// In the three tutorial dungeons, when not in puzzle mode, retire and restart only
			// show a denial message; everywhere else, retire asks for confirmation before the exit
			// event runs.
			if((GameManager.gridManager.RootDungeon.GetType() == typeof(TutorialDungeonLiveFire) ||
			GameManager.gridManager.RootDungeon.GetType() == typeof(TutorialDungeon01) || GameManager.gridManager.RootDungeon.GetType() == typeof(TutorialDungeon02)) &&
			!InfoCarrier.GetInfoCarrier().IsPuzzleDungeon) {
				btnRetire.AddEvent(MouseEventType.mouseRelease, typeof(UIShowMessageEvent), TextManager.getTextManager().GetText("System_SurrenderDeny"));
				btnRestart.AddEvent(MouseEventType.mouseRelease, typeof(UIShowMessageEvent), TextManager.getTextManager().GetText("System_SurrenderDeny"));
			} else {
				btnRetire.AddEvent(MouseEventType.mouseRelease, typeof(ConfirmChoiceEvent), TextManager.getTextManager().GetText("System_SurrenderConfirm"), typeof(DungeonDeathExitEvent), new object[0]);
				btnRestart.AddEvent(MouseEventType.mouseRelease, typeof(RestartRunEvent), true, false);
			}
			btnRestart.transform.localPosition = new Vector3(buttonX, btnRetire.transform.localPosition.y-0.5f-btnRestart.Height, -1f);
		} else {
			btnRetire.Text = TextManager.getTextManager().GetText("System_Logout");
			btnRetire.AddEvent(MouseEventType.mouseRelease, typeof(LogoutGameEvent));
			
			//need an invalid spot where the player can't possibly see/select it
			btnRestart.transform.localPosition = btnRetire.transform.localPosition + new Vector3(0, 0, 3);
		}
		
		// The label names the mode the button switches to.
		if(Screen.fullScreen) {
			btnFullscreen.Text = TextManager.getTextManager().GetText("System_Windowed");
		} else {
			btnFullscreen.Text = TextManager.getTextManager().GetText("System_Fullscreen");
		}
		
		Visible = true;
		// The background is rebuilt at the current Width, so a width changed after creation is
		// picked up here.
		SpriteBase background = SpriteLoader.GetSpriteLoader().CreatePaperSprite(Width, 10);
		SetBackground(background);

	}
}
