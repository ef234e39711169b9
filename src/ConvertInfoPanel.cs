/*
 * Shows one message in a framed popup sized to the text. Assigning Message redraws the panel
 * through RefreshPanel, and CreateNew registers it as a popup.
 */
using UnityEngine;

public class ConvertInfoPanel : InfoPanelBase
{
	public TextMeshBase msgText;

	public string message;

	public int width;

	public string Message
	{
		get
		{
			return message;
		}
		set
		{
			message = value;
			RefreshPanel();
		}
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	public static ConvertInfoPanel CreateNew(string _message)
	{
		GameObject gameObject = new GameObject();
		ConvertInfoPanel convertInfoPanel = (ConvertInfoPanel)gameObject.AddComponent(typeof(ConvertInfoPanel));
		convertInfoPanel.message = _message;
		convertInfoPanel.PopulatePanel();
		convertInfoPanel.RefreshPanel();
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(convertInfoPanel));
		return convertInfoPanel;
	}

	protected override void PopulatePanel()
	{
		base.transform.position = new Vector3(5.5f, 5f, -15f);
		msgText = TextMeshBase.CreateNew();
		AddChild(msgText);
		float x = 0.55f;
		msgText.transform.localPosition = new Vector3(x, 0.45f, -2f);
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		msgText.Text = message;
		float width = msgText.Width;
		// The frame is 0.9 wider and 1 taller than the text.
		SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0f, 0f, 128f, 128f), width + 0.9f, msgText.Height + 1f);
		base.transform.position = new Vector3(13f - Width / 2f, 10f - Height / 2f, base.transform.position.z);
		// Vertically centres the text, treating its y as its top edge: with text height 2 and
		// frame height 3, y is 2 + 0.5 = 2.5.
		msgText.transform.localPosition = new Vector3(0.4f, msgText.Height + (backGround.Height - msgText.Height) / 2f, -1f);
		// Every refresh, including the one from the Message setter, makes the panel visible.
		Visible = true;
	}
}
