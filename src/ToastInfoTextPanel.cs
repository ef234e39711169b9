/*
 * Shows a plain text message as a child toast, with a frame sized to the text and the text centred
 * vertically within it.
 */
using UnityEngine;

public class ToastInfoTextPanel : ToastInfoPanelBase {


	public string msgString;
	public TextMeshBase msgText;
	public int width;
	
	public static ToastInfoTextPanel CreateNew(string _message) {
		GameObject temp = new GameObject();
		ToastInfoTextPanel thisPanel = (ToastInfoTextPanel) temp.AddComponent(typeof(ToastInfoTextPanel));
		
		thisPanel.msgString = _message;

		thisPanel.PopulatePanel();
		thisPanel.RefreshPanel();

		
		thisPanel.Visible = true;

		return thisPanel;
	}

	protected override void SetupDDGameObject() {
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	protected override void PopulatePanel() {
		base.PopulatePanel();
		
		
		msgText = TextMeshBase.CreateNew();
		AddChild(msgText);
		float edge_margin = 0.55f;
		// This position is replaced in RefreshPanel.
		msgText.transform.localPosition = new Vector3(edge_margin, 0.45f, -2f);

	}

	public override void RefreshPanel() {
		base.RefreshPanel();

		msgText.Text = msgString;
		
		float gridW = msgText.Width;

		// The frame is the text size plus 0.9 on each axis.
		SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), gridW + 0.9f, msgText.Height + 0.9f);
	
		// Placed after SetBackground because it reads backGround.Height. Example: text height 1
		// gives frame 1.9 and y = 0.95 + 0.5 = 1.45.
		msgText.transform.localPosition = new Vector3(0.4f, backGround.Height/2f + msgText.Height/2f, -1f);
	
	}
}
