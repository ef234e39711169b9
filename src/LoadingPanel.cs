/*
 * Builds a loading panel that is never auto-removed: a background sprite with a centred "Loading
 * ..." label. The panel is registered as a popup after it has been populated and refreshed.
 */
using UnityEngine;

public class LoadingPanel : InfoPanelBase
{

	public LoadingPanel()
	{
	}

	// never go away
	protected override void SetupDDGameObject(){
		base.SetupDDGameObject();
		this.RemoveOn = RemoveOnEnum.Never;
	}

	public static LoadingPanel CreateNew()
	{
		GameObject newGO = new GameObject();

		LoadingPanel ctrl = (LoadingPanel)newGO.AddComponent(typeof(LoadingPanel));
		ctrl.PopulatePanel();

		ctrl.RefreshPanel();
		
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(ctrl));
		
		return (LoadingPanel)ctrl;
	}

	protected override void PopulatePanel()
	{
		SetBackground(SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/LoadingScreen", 800, 600, 26.666666f, 20f));
		transform.position = new Vector3(0, 0, -4);

		TextMeshBase loadingText = TextMeshBase.CreateNew("fonts/Arial 32");
		loadingText.Text = "Loading ...";
		AddChild(loadingText);
		// Centres the label horizontally. Width comes from the background, so SetBackground must
		// run first.
		loadingText.transform.localPosition = new Vector3((Width/2.0f) - (loadingText.Width/2), 4f, -1);


	}
	
	public override void RefreshPanel()
	{
		base.RefreshPanel();
		// Visible is forced on at every refresh, so a refresh always shows the panel again.
		Visible = true;
	}

}
