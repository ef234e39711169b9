/*
 * Shows the dungeon death message with one button that fires DungeonDeathExitEvent with no
 * arguments. No RemoveOn trigger removes the panel, and PlayerInteract triggers the same button,
 * so the interact action works like a click.
 */
using UnityEngine;

public class DeathPanel : InfoPanelBase
{
	public TextMeshBase exitText;

	public TextMeshBase itemName;

	public SpriteBase itemPortrait;

	public ButtonBase pickButton;

	public DungeonExitInteraction exit;

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	public static DeathPanel CreateNew()
	{
		GameObject gameObject = new GameObject();
		DeathPanel deathPanel = (DeathPanel)gameObject.AddComponent(typeof(DeathPanel));
		deathPanel.PopulatePanel();
		deathPanel.RefreshPanel();
		return deathPanel;
	}

	protected override void PopulatePanel()
	{
		SpriteBase spriteFromNumber = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29696, 6.9333334f, 9.6f);
		SetBackground(spriteFromNumber);
		exitText = TextMeshBase.CreateNew("fonts/DDCalli_18");
		AddChild(exitText);
		exitText.Width = 5f;
		exitText.Text = textManager.GetText("DungeonDeath_Blurb");
		exitText.transform.localPosition = new Vector3(1.1f, 4.2f, -0.2f);
		pickButton = PaperTextButton.CreateNew(5.6f, 1.1f, textManager.GetText("DungeonDeath_Button"), 1);
		pickButton.AddEvent(MouseEventType.mouseRelease, typeof(DungeonDeathExitEvent), new object[0]);
		AddChild(pickButton);
		pickButton.transform.localPosition = new Vector3(0.55f, 0.7f, -0.2f);
	}

	/// <summary>
	/// Fires the button's mouse-release event directly, but only while the button is enabled, so a
	/// disabled button blocks this path as well.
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
