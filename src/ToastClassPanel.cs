/*
 * Builds a toast announcing a newly available player class. It shows the class sprite, then the
 * class name and then a caption, stacked upward and centred. CreateNew stores the class and the
 * child info panels, using an empty list for null, because the base Action reads that list when
 * the toast is acted on. RefreshPanel measures both texts, positions the three parts and sizes the
 * frame to fit them.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToastClassPanel : ToastPanelBase {

	public TextMeshBase msgText;
	public TextMeshBase classText;
	public SpriteBase image;
	public int width;

	public PlayerClass myClass;

	public static ToastClassPanel CreateNew(PlayerClass _class, List<ToastInfoPanelBase> _infoPanels = null) {
		GameObject temp = new GameObject();
		ToastClassPanel thisPanel = (ToastClassPanel) temp.AddComponent(typeof(ToastClassPanel));

		thisPanel.myClass = _class;

		if (_infoPanels != null) {
			thisPanel.childPanels = _infoPanels;
		} else {
			thisPanel.childPanels = new List<ToastInfoPanelBase>();
		}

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
		// Placement here is provisional; RefreshPanel recomputes every position after the text is
		// set.
		msgText.transform.localPosition = new Vector3(0f, 0f, 0f);

		classText = TextMeshBase.CreateNew("fonts/Arial 32");
		AddChild(classText);
		classText.transform.localPosition = new Vector3(0,0f,0f);

		image = myClass.GetSprite();
		AddChild(image);
		image.transform.localPosition = new Vector3(0,0f,0f);
	}

	public override void RefreshPanel() {
		base.RefreshPanel();


		msgText.Text = TextManager.getTextManager().GetText("Toast_ClassUnlock");

		classText.Text = myClass.Name;

		// Width is the wider text plus 0.9. Example: caption 6 and name 4 give 6.9, so a 2-wide
		// sprite is placed at x = 2.45.
		float grid_w = Mathf.Max(msgText.Width, classText.Width) + 0.9f;
		float edge_margin = 0.4f;

		image.LocalPosition = new Vector3(grid_w/2f - image.Width /2f,edge_margin, -0.1f);

		// Each text's y is advanced past its own Height, so the stack is built upward: sprite,
		// margin, name, margin, caption.
		classText.transform.localPosition = new Vector3(grid_w/2f - classText.Width/2f, 
		                                                image.LocalPosition.y + image.Height + edge_margin + classText.Height, -0.1f);
		
		msgText.transform.localPosition = new Vector3(grid_w/2f - msgText.Width /2f, 
		                                              classText.transform.localPosition.y + edge_margin + msgText.Height,-0.1f);

		// Frame height ends one margin above the caption's position.
		SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), grid_w , msgText.transform.localPosition.y + edge_margin);
	}
}
