/// <summary>
/// Handles the Splosion encounter. The first SplosionEvent plays two introductory bubbles and gives
/// the player a SplosionItem; later ones show a single talk line. SplosionAfterEvent shows a goblin
/// line over its actor. When a SplosionGoblin dies, the player's SplosionItem, if held, is taken
/// back.
/// </summary>
public class SplosionHandler : GameEventHandler
{
	private bool triggered;

	public SplosionHandler()
		: base(5)
	{
		typeList.Add(typeof(SplosionEvent));
		typeList.Add(typeof(SplosionAfterEvent));
		typeList.Add(typeof(SplosionSubEvent));
		typeList.Add(typeof(EnemyDeathEvent));
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		// HasItemType is checked before GetItemByType, so the remove event is queued only while
		// the player actually holds the item.
		if (_event.enemy.GetType() == typeof(SplosionGoblin) && GameManager.player.Inventory.HasItemType(typeof(SplosionItem)))
		{
			EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, GameManager.player.Inventory.GetItemByType(typeof(SplosionItem))));
		}
	}

	public virtual void ProcessGameEvent(SplosionEvent _event)
	{
		if (!triggered)
		{
			// Set before anything is queued, so the item is handed out once even if another
			// SplosionEvent arrives before these events are processed.
			triggered = true;
			SpriteBase portrait = _event.actor.GetPortrait(2f, 2f);
			UnityEngine.Vector2 anchorPos = new UnityEngine.Vector2((float)_event.actor.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
			// Meet02 is registered before Meet01, and both bubbles share the anchor computed above
			// from the actor's cell.
			string text = TextManager.getTextManager().GetText("DungeonSign_SplosionMeet02");
			SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text, portrait, ImageAlign.left, anchorPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
			portrait = _event.actor.GetPortrait(2f, 2f);
			text = TextManager.getTextManager().GetText("DungeonSign_SplosionMeet01");
			panel = SpeechBubblePanel.CreateNew(text, portrait, ImageAlign.left, anchorPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
			EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new SplosionItem()));
		}
		else
		{
			SpriteBase portrait2 = _event.actor.GetPortrait(2f, 2f);
			UnityEngine.Vector2 anchorPos2 = new UnityEngine.Vector2((float)_event.actor.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
			string text2 = TextManager.getTextManager().GetText("DungeonSign_SplosionTalk");
			SpeechBubblePanel panel2 = SpeechBubblePanel.CreateNew(text2, portrait2, ImageAlign.left, anchorPos2, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel2));
		}
	}

	public virtual void ProcessGameEvent(SplosionAfterEvent _event)
	{
		SpriteBase portrait = _event.actor.GetPortrait(2f, 2f);
		// The anchor is the centre of the actor's cell offset by the grid's world position; for
		// example, cell (1,4) on a grid at (0,0) gives (1.5, 4.5).
		UnityEngine.Vector2 anchorPos = new UnityEngine.Vector2((float)_event.actor.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
		string text = TextManager.getTextManager().GetText("DungeonSign_SplosionGoblin");
		SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text, portrait, ImageAlign.left, anchorPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
	}

	public virtual void ProcessGameEvent(SplosionSubEvent _event)
	{
	}
}
