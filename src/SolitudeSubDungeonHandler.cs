/// <summary>
/// Runs the Saint Solitude offer, which trades 25 gold for a RevealGlyph. Until the offer is
/// accepted, each visit repeats it with No and, if the player holds 25 gold, Yes. Pressing Yes
/// raises SolitudeEnlightEvent carrying the actor; that handler sets triggered, charges the gold,
/// grants the glyph and shows an acceptance bubble. After that, visits give one of ten random
/// lines.
/// </summary>
public class SolitudeSubDungeonHandler : GameEventHandler
{
	private bool triggered;

	public SolitudeSubDungeonHandler()
		: base(5)
	{
		typeList.Add(typeof(SolitudeSubDungeonEvent));
		typeList.Add(typeof(SolitudeEnlightEvent));
		triggered = false;
	}

	public virtual void ProcessGameEvent(SolitudeSubDungeonEvent _event)
	{
		// triggered is set only on acceptance, so declining or lacking gold leaves the offer open
		// for the next visit.
		if (!triggered)
		{
			System.Collections.Generic.List<ButtonBase> list = new System.Collections.Generic.List<ButtonBase>();
			string text = TextManager.getTextManager().GetText("DungeonSign_SaintSolitudeOffer");
			SpriteBase portrait = _event.actor.GetPortrait(2f, 2f);
			UnityEngine.Vector2 anchorPos = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
			PaperTextButton paperTextButton = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("No"), 2, "fonts/DDCalli_18");
			list.Add(paperTextButton);
			// This is the same 25 gold that SpendGoldEvent charges in the accept handler; below
			// it, No is the only button.
			if (GameManager.player.Gold >= 25)
			{
				PaperTextButton paperTextButton2 = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("Yes"), 2, "fonts/DDCalli_18");
				// The actor is attached so that the accept handler can place its bubble over the
				// same saint.
				paperTextButton2.AddEvent(MouseEventType.mouseRelease, typeof(SolitudeEnlightEvent), _event.actor);
				list.Add(paperTextButton2);
			}
			SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text, list, portrait, ImageAlign.left, anchorPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
		}
		else
		{
			System.Collections.Generic.List<ButtonBase> list2 = new System.Collections.Generic.List<ButtonBase>();
			// Picks 0 to 9, so tokens run from DungeonSign_SaintSolitude00 to
			// DungeonSign_SaintSolitude09.
			string s = UnityEngine.Mathf.FloorToInt(UnityEngine.Random.Range(0, 10)).ToString();
			string textToken = "DungeonSign_SaintSolitude0" + s;
			string text2 = TextManager.getTextManager().GetText(textToken);
			SpriteBase portrait2 = _event.actor.GetPortrait(2f, 2f);
			UnityEngine.Vector2 anchorPos2 = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
			SpeechBubblePanel panel2 = SpeechBubblePanel.CreateNew(text2, portrait2, ImageAlign.left, anchorPos2, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel2));
		}
	}

	public virtual void ProcessGameEvent(SolitudeEnlightEvent _event)
	{
		// Set first so that any later SolitudeSubDungeonEvent takes the random-line branch.
		triggered = true;
		EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 25));
		EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new RevealGlyph()));
		System.Collections.Generic.List<ButtonBase> list = new System.Collections.Generic.List<ButtonBase>();
		string text = TextManager.getTextManager().GetText("DungeonSign_SaintSolitudeAccepted");
		SpriteBase portrait = _event.actor.GetPortrait(2f, 2f);
		UnityEngine.Vector2 anchorPos = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
		SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text, portrait, ImageAlign.left, anchorPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
	}
}
