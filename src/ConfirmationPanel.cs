/*
 * Shows a yes/no message in a speech-bubble background. Both CreateNew overloads set the message,
 * let PopulatePanel build the text and two buttons, add the caller's event to Yes (and, in the
 * second overload, to No), then refresh and show the panel. The first overload also registers it
 * as a popup through the EventManager, while the second does not. Each button already carries a
 * UIClosePanelEvent, so a click both closes the panel and fires the caller's event.
 */
using System;
using UnityEngine;

public class ConfirmationPanel : InfoPanelBase
{
	public TextMeshBase msgText;

	public PaperTextButton NoButton;

	public PaperTextButton YesButton;

	public string message;

	protected float leftMargin = 0.55f;

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		// No RemoveOn trigger removes this panel, so it goes away only through the
		// UIClosePanelEvent on its buttons.
		RemoveOn = RemoveOnEnum.Never;
	}

	public static ConfirmationPanel CreateNew(string _message, Type _eventType, object[] _eventArgs)
	{
		GameObject gameObject = new GameObject();
		ConfirmationPanel confirmationPanel = (ConfirmationPanel)gameObject.AddComponent(typeof(ConfirmationPanel));
		confirmationPanel.message = _message;
		confirmationPanel.PopulatePanel();
		// This must follow PopulatePanel, which creates YesButton, and the event is added
		// alongside the close event already on the button.
		confirmationPanel.YesButton.AddEvent(MouseEventType.mouseRelease, _eventType, _eventArgs);
		confirmationPanel.RefreshPanel();
		confirmationPanel.Visible = true;
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(confirmationPanel));
		return confirmationPanel;
	}

	public static ConfirmationPanel CreateNew(string _message, Type _eventTypeYes, object[] _eventArgsYes, Type _eventTypeNo, object[] _eventArgsNo)
	{
		GameObject gameObject = new GameObject();
		ConfirmationPanel confirmationPanel = (ConfirmationPanel)gameObject.AddComponent(typeof(ConfirmationPanel));
		confirmationPanel.message = _message;
		confirmationPanel.PopulatePanel();
		confirmationPanel.YesButton.AddEvent(MouseEventType.mouseRelease, _eventTypeYes, _eventArgsYes);
		confirmationPanel.NoButton.AddEvent(MouseEventType.mouseRelease, _eventTypeNo, _eventArgsNo);
		confirmationPanel.RefreshPanel();
		confirmationPanel.Visible = true;
		return confirmationPanel;
	}

	protected override void PopulatePanel()
	{
		TextDefaultColor = Color.black;
		// This is a provisional position: RefreshPanel recomputes x and y from the final size and
		// keeps only this z.
		base.transform.position = new Vector3(5.5f, 4f, -15f);
		msgText = TextMeshBase.CreateNew();
		msgText.defaultColor = TextDefaultColor;
		AddChild(msgText);
		msgText.transform.localPosition = new Vector3(leftMargin, 0.45f, -1f);
		NoButton = PaperTextButton.CreateNew(3f, 1f, "No", 2, "fonts/DDCalli_18");
		AddChild(NoButton);
		NoButton.transform.localPosition = new Vector3(5f, 0.5f, -2f);
		NoButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[] { this });
		YesButton = PaperTextButton.CreateNew(3f, 1f, "Yes", 2, "fonts/DDCalli_18");
		AddChild(YesButton);
		YesButton.transform.localPosition = new Vector3(1f, 0.5f, -2f);
		YesButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[] { this });
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		msgText.defaultColor = TextDefaultColor;
		msgText.Text = message;
		msgText.defaultColor = TextDefaultColor;
		Vector3 vector = new Vector3(msgText.Width, msgText.Height, 0f);
		float width = leftMargin;
		// The bubble width is the larger of the text width and both button widths plus one margin,
		// plus a margin on each side. For example, a text 4 wide and two 3-wide buttons give
		// max(4, 6.55) + 1.1 = 7.65.
		float num = Mathf.Max(vector.x, NoButton.Width + YesButton.Width + leftMargin) + leftMargin * 2f;
		// The extra 3 units leave room for the button row under the text.
		float height = vector.y + 3f;
		SetBackground(12, "textures/UI/panels/speechBubble", new Vector4(0f, 0f, 32f, 32f), num, height);
		// Centres the panel on (10, 10) from its Width and Height, keeping the z set in
		// PopulatePanel.
		base.transform.position = new Vector3(10f - Width / 2f, 10f - Height / 2f, base.transform.position.z);
		msgText.transform.localPosition = new Vector3(0.55f, Height - 0.5f, -1f);
		// No is right-aligned with a 1-unit margin while Yes stays at x 1, so the buttons spread
		// apart as the bubble widens.
		NoButton.transform.localPosition = new Vector3(Width - NoButton.Width - 1f, 0.5f, -2f);
		YesButton.transform.localPosition = new Vector3(1f, 0.5f, -2f);
	}
}
