/// <summary>
/// Handles talking to the Pen Mage. The first conversation shows the dragon meeting text and hands
/// the player a KnockBackGlyph. Every later one shows a random line with no buttons. The triggered
/// flag, set at the start of the first branch, chooses between the two.
/// </summary>
public class PenMageSubDungeonHandler : GameEventHandler
{
	private bool triggered;

	public PenMageSubDungeonHandler()
		: base(5)
	{
		typeList.Add(typeof(PenMageSubDungeonEvent));
		triggered = false;
	}

	public virtual void ProcessGameEvent(PenMageSubDungeonEvent _event)
	{
		if (!triggered)
		{
			// Set before anything is queued, and the glyph event is queued straight away, so the
			// item is granted once whatever button the player presses.
			triggered = true;
			System.Collections.Generic.List<ButtonBase> list = new System.Collections.Generic.List<ButtonBase>();
			string text = TextManager.getTextManager().GetText("DungeonSign_PenMageDragonMeet");
			SpriteBase portrait = _event.actor.GetPortrait(2f, 2f);
			UnityEngine.Vector2 anchorPos = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
			PaperTextButton paperTextButton = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("DungeonSign_PenMageDragonYes"), 2, "fonts/DDCalli_18");
			list.Add(paperTextButton);
			paperTextButton = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("DungeonSign_PenMageDragonYes"), 2, "fonts/DDCalli_18");
			list.Add(paperTextButton);
			SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text, list, portrait, ImageAlign.left, anchorPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
			EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new KnockBackGlyph()));
		}
		else
		{
			System.Collections.Generic.List<ButtonBase> list2 = new System.Collections.Generic.List<ButtonBase>();
			// Range(0, 10) on ints yields 0 to 9, giving tokens DungeonSign_PenMageDragon00
			// through DungeonSign_PenMageDragon09.
			string s = UnityEngine.Mathf.FloorToInt(UnityEngine.Random.Range(0, 10)).ToString();
			string textToken = "DungeonSign_PenMageDragon0" + s;
			string text2 = TextManager.getTextManager().GetText(textToken);
			SpriteBase portrait2 = _event.actor.GetPortrait(2f, 2f);
			UnityEngine.Vector2 anchorPos2 = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
			// This CreateNew overload takes no button list.
			SpeechBubblePanel panel2 = SpeechBubblePanel.CreateNew(text2, portrait2, ImageAlign.left, anchorPos2, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel2));
		}
	}
}
