/*
 * Info panel for a staircase, laid out like the dungeon exit panel but with stairs text and a
 * button that passes the stored DungeonStairsInteraction to a DungeonStairsEvent. A MoveEvent
 * removes it, and PlayerInteract fires the button when it is enabled.
 */
using UnityEngine;

public class DungeonStairsPanel : InfoPanelBase
{
	public TextMeshBase exitText;

	public TextMeshBase itemName;

	public SpriteBase itemPortrait;

	public ButtonBase pickButton;

	public DungeonStairsInteraction stairs;

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.MoveEvent;
	}

	/// <summary>
	/// stairs must be set before PopulatePanel, which both builds the portrait from its Graphic and
	/// puts it in the button's event arguments.
	/// </summary>
	public static DungeonStairsPanel CreateNew(DungeonStairsInteraction _stairs)
	{
		GameObject gameObject = new GameObject();
		DungeonStairsPanel dungeonStairsPanel = (DungeonStairsPanel)gameObject.AddComponent(typeof(DungeonStairsPanel));
		dungeonStairsPanel.stairs = _stairs;
		dungeonStairsPanel.PopulatePanel();
		dungeonStairsPanel.RefreshPanel();
		return dungeonStairsPanel;
	}

	protected override void PopulatePanel()
	{
		SpriteBase spriteFromNumber = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29701, 6.9333334f, 9.6f);
		SetBackground(spriteFromNumber);
		spriteNumber = 5;
		itemPortrait = SpriteLoader.GetSpriteLoader().CloneSprite(stairs.Graphic, 2f, 2f);
		AddChild(itemPortrait);
		Vector3 vector = new Vector3(2.5666666f, 5.5333333f, -0.5f);
		itemPortrait.transform.localPosition = vector;
		itemName = TextMeshBase.CreateNew("fonts/DDCalli_32");
		itemName.Text = TextManager.getTextManager().GetText("DungeonStairs_Name");
		AddChild(itemName);
		// x = Width/2 - itemName.Width/2 centres the title; for example, a panel width of 6.93 and
		// a title width of 3 give x of about 1.97.
		itemName.transform.localPosition = new Vector3(Width / 2f - itemName.Width / 2f, 8.666667f, -0.2f);
		exitText = TextMeshBase.CreateNew("fonts/DDCalli_15");
		AddChild(exitText);
		exitText.Width = 5.6f;
		exitText.Text = "!#0.24,0.12,0#!" + TextManager.getTextManager().GetText("DungeonStairs_Blurb");
		exitText.transform.localPosition = new Vector3(0.8333333f, 5.0666666f, -1f);
		pickButton = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("DungeonStairs_Button"), 1);
		// The stairs object is stored in the event arguments now, so every release of the button
		// fires with this same interaction.
		pickButton.AddEvent(MouseEventType.mouseRelease, typeof(DungeonStairsEvent), new object[] { stairs });
		AddChild(pickButton);
		pickButton.transform.localPosition = new Vector3(1f, 1.7f, -1f);
	}

	/// <summary>
	/// The release event fires only while the button is enabled.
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
