/*
 * Shows a fixed human-home tutorial message in a 10 by 10 framed popup at world position (5, 5),
 * with an OK button that closes it on mouse release. CreateNew populates and refreshes the panel,
 * then registers it as a popup through the event manager.
 */
using UnityEngine;

public class Help_HumanHome_TutorialPanel : InfoPanelBase
{
	public TextMeshBase msgText;
	public ButtonBase okButton;
	
	public string message;
	
	protected override void SetupDDGameObject ()
	{
		base.SetupDDGameObject ();
		
		RemoveOn = RemoveOnEnum.Never;
	}
	
	public static Help_HumanHome_TutorialPanel CreateNew()
	{
		GameObject go = new GameObject();
		Help_HumanHome_TutorialPanel panel = (Help_HumanHome_TutorialPanel)go.AddComponent(typeof(Help_HumanHome_TutorialPanel));
		
		panel.PopulatePanel();

		panel.RefreshPanel();
		
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
		
		return panel;
	}
	
	protected override void PopulatePanel()
	{
		SetBackground(25, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 10, 10);

		transform.position = new Vector3(5f, 5f, transform.position.z);
		
		msgText = TextMeshBase.CreateNew();
		AddChild(msgText);
		
		msgText.Width = 9;
		
		// The text starts 0.45 in from the left and 0.45 below the top edge, and its width of 9
		// keeps it inside the 10-wide frame.
		msgText.transform.localPosition = new Vector3(0.45f, Height - 0.45f, -2);
		msgText.Text = textManager.GetText("Help_HumanHome_Tutorial");
		
		okButton = TextButton.CreateNew(3, 1, "OK");
		AddChild(okButton);
		okButton.transform.localPosition = new Vector3(5f, .5f, -2);	
		okButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), this);
		
		Visible = true;
	}
	
}
