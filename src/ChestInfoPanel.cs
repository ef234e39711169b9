/*
 * Shows a chest panel with a description line and an open button, and is taken down on a move
 * event. CreateNew attaches the component, stores the chest, then populates and refreshes the
 * panel in that order. PlayerInteract lets a key press do the same thing as clicking the button.
 */
using UnityEngine;

public class ChestInfoPanel : InfoPanelBase {

	protected TextMeshBase description;  // Does what it says
	protected ButtonBase openButton;     // the "OPEN" button
	protected ChestInteraction chest;	// the chest this panel opens

	protected override void SetupDDGameObject() {
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.MoveEvent;
	}

	/// <summary>
	/// The chest must be stored before PopulatePanel runs, because the open button's event takes
	/// the chest as its argument.
	/// </summary>
	public static ChestInfoPanel CreateNew(ChestInteraction _chest) {
		GameObject newobject = new GameObject();
		ChestInfoPanel comp = (ChestInfoPanel)newobject.AddComponent(typeof(ChestInfoPanel));
		comp.chest = _chest;

		comp.PopulatePanel();
		comp.RefreshPanel();

		return comp;
	}



	protected override void PopulatePanel() {
		PlayerObject player = GameManager.player;

		float xMargin = 0.55f;

		// -- All of these are the standard construction for an InfoPanel's components

		description = TextMeshBase.CreateNew();
		AddChild(description);
		description.Width = 5.6f;
    description.Text = TextManager.getTextManager().GetText("UI_ChestText");
		description.transform.localPosition = new Vector3(xMargin, Height - 4.25f + description.Height / 2, -1);

		openButton = TextButton.CreateNew(5.6f, 1, TextManager.getTextManager().GetText("UI_ChestButton"));
		openButton.AddEvent(MouseEventType.mouseRelease, typeof(ChestOpenEvent), new object[] { chest });
		AddChild(openButton);
		openButton.transform.localPosition = new Vector3(0.55f, 0.5f, -1);
	}

	public override void PlayerInteract() {
		base.PlayerInteract();
		// The ButtonEnabled check keeps a key press from opening the chest when the button is
		// disabled.
		if (openButton.ButtonEnabled) {
			openButton.FireEvent(MouseEventType.mouseRelease);
		}
	}
}
