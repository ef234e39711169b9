/*
 * Info panel for a dungeon exit pickup. It shows a sprite made from the exit's graphic, a title, a
 * blurb and a button that fires DungeonExitEvent with no arguments. A MoveEvent removes it, and
 * PlayerInteract presses the button when it is enabled.
 */
using UnityEngine;

public class DungeonExitPanel : InfoPanelBase
{
	public TextMeshBase exitText;

	public TextMeshBase itemName;

	public SpriteBase itemPortrait;

	public ButtonBase pickButton;

	public PickupBase exit;

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.MoveEvent;
	}

	/// <summary>
	/// exit must be stored before PopulatePanel, which builds the portrait from exit.Graphic.
	/// </summary>
	public static DungeonExitPanel CreateNew(PickupBase _exit)
	{
		GameObject gameObject = new GameObject();
		DungeonExitPanel dungeonExitPanel = (DungeonExitPanel)gameObject.AddComponent(typeof(DungeonExitPanel));
		dungeonExitPanel.exit = _exit;
		dungeonExitPanel.PopulatePanel();
		dungeonExitPanel.RefreshPanel();
		return dungeonExitPanel;
	}

	protected override void PopulatePanel()
	{
		SpriteBase spriteFromNumber = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29697, 6.9333334f, 9.6f);
		SetBackground(spriteFromNumber);
		spriteNumber = 1;
		itemPortrait = SpriteLoader.GetSpriteLoader().CloneSprite(exit.Graphic, 2f, 2f);
		AddChild(itemPortrait);
		Vector3 vector = new Vector3(2.5666666f, 5.5333333f, -0.5f);
		itemPortrait.transform.localPosition = vector;
		itemName = TextMeshBase.CreateNew("fonts/DDCalli_32");
		itemName.Text = TextManager.getTextManager().GetText("DungeonExit_Name");
		AddChild(itemName);
		// Centres the title horizontally: x is half the panel width minus half the title width.
		itemName.transform.localPosition = new Vector3(Width / 2f - itemName.Width / 2f, 8.666667f, -0.2f);
		exitText = TextMeshBase.CreateNew("fonts/DDCalli_15");
		AddChild(exitText);
		exitText.Width = 5.6f;
		exitText.Text = "!#0.24,0.12,0#!" + TextManager.getTextManager().GetText("DungeonExit_Blurb");
		exitText.transform.localPosition = new Vector3(0.8333333f, 5.1666665f, -1f);
		pickButton = PaperTextButton.CreateNew(3f, 1.1f, TextManager.getTextManager().GetText("DungeonExit_Button"), 1);
		pickButton.AddEvent(MouseEventType.mouseRelease, typeof(DungeonExitEvent), new object[0]);
		AddChild(pickButton);
		pickButton.transform.localPosition = new Vector3(3.1666667f, 1f, -1f);
	}

	/// <summary>
	/// This acts the same as releasing the mouse on the button and is gated on ButtonEnabled.
	/// </summary>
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
	}
}
