/*
 * Info panel for a pickup item. It shows a sprite made from the item's graphic, its name and
 * description, and a button labelled with the UI_Exit text that fires ItemPickupEvent for the
 * stored item. A MoveEvent removes it, MainButton exposes the button, and PlayerInteract fires it
 * when enabled.
 */
using UnityEngine;

public class EnemyTrophyPanel : InfoPanelBase
{
	public TextMeshBase exitText;

	public TextMeshBase itemName;

	public SpriteBase itemPortrait;

	public ButtonBase pickButton;

	public PickupInteraction item;

	public ButtonBase MainButton
	{
		get
		{
			return pickButton;
		}
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.MoveEvent;
	}

	/// <summary>
	/// item must be set before PopulatePanel, which reads its Graphic, itemName and
	/// item.Description.
	/// </summary>
	public static EnemyTrophyPanel CreateNew(PickupInteraction _item)
	{
		GameObject gameObject = new GameObject();
		EnemyTrophyPanel enemyTrophyPanel = (EnemyTrophyPanel)gameObject.AddComponent(typeof(EnemyTrophyPanel));
		enemyTrophyPanel.item = _item;
		enemyTrophyPanel.PopulatePanel();
		enemyTrophyPanel.RefreshPanel();
		return enemyTrophyPanel;
	}

	protected override void PopulatePanel()
	{
		SpriteBase spriteFromNumber = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29697, 6.9333334f, 9.6f);
		SetBackground(spriteFromNumber);
		spriteNumber = 1;
		itemPortrait = SpriteLoader.GetSpriteLoader().CloneSprite(item.Graphic, 2f, 2f);
		AddChild(itemPortrait);
		Vector3 vector = new Vector3(2.5666666f, 5.5333333f, -0.5f);
		itemPortrait.transform.localPosition = vector;
		itemName = TextMeshBase.CreateNew("fonts/DDCalli_24");
		itemName.Text = item.itemName;
		// The centring two lines below reads itemName.Width after this width has been set.
		itemName.Width = 5.6f;
		AddChild(itemName);
		itemName.transform.localPosition = new Vector3(Width / 2f - itemName.Width / 2f, 8.666667f, -0.2f);
		exitText = TextMeshBase.CreateNew("fonts/DDCalli_15");
		AddChild(exitText);
		exitText.Width = 5.6f;
		exitText.Text = "!#0.24,0.12,0#!" + item.item.Description;
		exitText.transform.localPosition = new Vector3(0.8333333f, 5.1666665f, -1f);
		pickButton = PaperTextButton.CreateNew(4f, 1.1f, TextManager.getTextManager().GetText("UI_Exit"), 1);
		// The item is stored in the event arguments, so the button always acts on this item.
		pickButton.AddEvent(MouseEventType.mouseRelease, typeof(ItemPickupEvent), new object[] { item });
		AddChild(pickButton);
		pickButton.transform.localPosition = new Vector3(2.1666667f, 1f, -1f);
	}

	/// <summary>
	/// This is gated on ButtonEnabled, just like a mouse release on the button.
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
