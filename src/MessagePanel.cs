/*
 * Shows a message popup that is never auto-removed, with an OK button that closes it.
 * PlayerInteract presses OK when the button is enabled. RefreshPanel sizes the frame around the
 * text and overrides the positions set in PopulatePanel.
 */
using UnityEngine;


public class MessagePanel : InfoPanelBase
{
	public TextMeshBase msgText;
	public ButtonBase okButton;
	public string message;
	public int width;

	public MessagePanel()
	{
	}

	// never go away
	protected override void SetupDDGameObject(){
		base.SetupDDGameObject();
		this.RemoveOn = RemoveOnEnum.Never;
	}

	public static MessagePanel CreateNew(string _message)
	{
		GameObject newGO = new GameObject();

		MessagePanel ctrl = (MessagePanel)newGO.AddComponent(typeof(MessagePanel));
		// The message is stored before PopulatePanel and RefreshPanel, since RefreshPanel copies
		// it into the label.
		ctrl.message = _message;
		ctrl.PopulatePanel();

		ctrl.RefreshPanel();
		
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(ctrl));

		return (MessagePanel)ctrl;
	}

	
	protected override void PopulatePanel(){
		transform.position = new Vector3(5.5f, 5f, -15);

		msgText = TextMeshBase.CreateNew();
		this.AddChild(msgText);

		float MSGTEXTWIDTH = .55f; // minimal adjust for center text around border graphic

		msgText.transform.localPosition = new Vector3(MSGTEXTWIDTH,.45f,-2);
		
		okButton = TextButton.CreateNew(3,1,"OK");
		AddChild(okButton);
		okButton.transform.localPosition = new Vector3(8, SpriteLoader.CameraHeight * .325f, -2); // near bottom
		okButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), this);

	}

	public override void PlayerInteract()
	{
		base.PlayerInteract ();

		if (okButton.ButtonEnabled)
		{
			okButton.FireEvent(MouseEventType.mouseRelease);
		}
	}

	// positions all of the elemnets in the HUD based on the size of the screen
	public override void RefreshPanel(){
		base.RefreshPanel();

		msgText.Text = message;
		float w = msgText.Width;
		// The frame is at least as wide as the button plus one unit. For example, text 2 wide with
		// a 3-wide button gives w = 4 and a frame 4.9 wide.
		if (msgText.Width < okButton.Width + 1f)
			w = okButton.Width + 1f;

		SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(   0,   0, 128, 128),
		              w+.9f , msgText.Height+2f);
		// The panel is centred vertically on y = 10, while x stays fixed at 5.5.
		transform.position = new Vector3(5.5f, 10 - Height/2, transform.position.z);

		msgText.transform.localPosition = new Vector3(.40f,msgText.Height + (backGround.Height-msgText.Height)/2 + .5f,-1);
		// OK sits 4 units in from the right edge, near the bottom.
		okButton.transform.localPosition = new Vector3(Width-4,.3f,-2);
	}
}
