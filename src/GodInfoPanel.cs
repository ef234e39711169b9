/*
 * Panel with a Worship button that fires UIGodMenuEvent with the stored god. PlayerInteract
 * presses the button when it is enabled, and no RemoveOn trigger removes the panel.
 */
using UnityEngine;

public class GodInfoPanel : InfoPanelBase
{
	public TextMeshBase godText;

	public ButtonBase pickButton;

	public GodBase god;

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	public static GodInfoPanel CreateNew(GodBase _god)
	{
		GameObject gameObject = new GameObject();
		GodInfoPanel godInfoPanel = (GodInfoPanel)gameObject.AddComponent(typeof(GodInfoPanel));
		godInfoPanel.god = _god;
		godInfoPanel.PopulatePanel();
		godInfoPanel.RefreshPanel();
		return godInfoPanel;
	}

	protected override void PopulatePanel()
	{
		godText = TextMeshBase.CreateNew();
		// CreateNew's RefreshPanel call replaces this with god.LastMessage, so the name shows only
		// until the first refresh.
		godText.Text = god.Name;
		godText.Width = 6f;
		AddChild(godText);
		float x = 0.55f;
		// The y is taken as 2 below the panel's Height as it stands during PopulatePanel.
		godText.transform.localPosition = new Vector3(x, Height - 2f, -1f);
		pickButton = TextButton.CreateNew(3f, 1f, "Worship");
		// The god is stored in the event arguments, so the event always carries this god.
		pickButton.AddEvent(MouseEventType.mouseRelease, typeof(UIGodMenuEvent), new object[] { god });
		AddChild(pickButton);
		pickButton.transform.localPosition = new Vector3(2.5f, 2f, -1f);
		tabImageNum = god.SpriteNumber;
	}

	public override void PlayerInteract()
	{
		base.PlayerInteract();
		if (pickButton.ButtonEnabled)
		{
			pickButton.FireEvent(MouseEventType.mouseRelease);
		}
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		// Each refresh overwrites the text with the god's latest message.
		godText.Text = god.LastMessage;
		Debug.Log("TEXT CHANGED");
	}
}
