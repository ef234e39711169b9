/*
 * Builds a toast naming a newly available puzzle as one line of text in a frame. All layout
 * happens in PopulatePanel, and this class has no RefreshPanel override to redo it.
 */
using UnityEngine;
using System.Collections.Generic;

public class ToastPuzzlePanel : ToastPanelBase {

	public TextMeshBase msgText;
	public int width;
	public PuzzleBase puzzle;

	public static ToastPuzzlePanel CreateNew(PuzzleBase _puzzle, List<ToastInfoPanelBase> _infoPanels) {
		GameObject temp = new GameObject();
		ToastPuzzlePanel thisPanel = (ToastPuzzlePanel) temp.AddComponent(typeof(ToastPuzzlePanel));
		
		thisPanel.puzzle = _puzzle;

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

		float edgeMargin = 0.4f;
		
		float y = 0f;
		float gridW = 0f;

		msgText = TextMeshBase.CreateNew();
		AddChild(msgText);

		// The caption and puzzle name are joined by an inline markup tag.
		msgText.Text = textManager.GetText("Toast_PuzzleUnlock") + "!#m#!" + puzzle.Name;
		// The y is advanced by the text's Height, so its top sits one margin below the frame's
		// top.
		msgText.transform.localPosition = new Vector3(edgeMargin, y + edgeMargin + msgText.Height, -0.1f);

		float newW = msgText.transform.localPosition.x + msgText.Width + edgeMargin;

		y = msgText.transform.localPosition.y;

		// gridW starts at 0, so it always takes newW: margin, text width, then margin. Example:
		// width 5 and height 1 give a 5.8 by 1.8 frame.
		if (newW > gridW) {
			gridW = newW;
		}

		SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), gridW, y + edgeMargin);
	}
}
