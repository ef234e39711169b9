/// <summary>
/// Runs the Spider Temple level: an altar bargain and a penalty that grows as RevealEvents arrive
/// for that level. ourGrid is taken from the quest trigger spawn. Every RevealEvent on that grid
/// advances revealTotal, which gates warnings and status attacks until, from 70, the player is
/// killed. The altar offer appears only before acceptance and while no death is pending. Accepting
/// drains the player and drops a SpiderPotionItem holding the health and mana read just before.
/// </summary>
public class SpiderTempleSubDungeonHandler : GameEventHandler
{
	private GridLevel ourGrid;

	private bool triggered;

	private bool died;

	private int revealTotal;

	private int revealRepeat;

	public SpiderTempleSubDungeonHandler()
		: base(5)
	{
		typeList.Add(typeof(QuestTriggerSpawnEvent));
		typeList.Add(typeof(SpiderTempleEvent));
		typeList.Add(typeof(SpiderTempleDeathEvent));
		typeList.Add(typeof(SpiderTempleAcceptEvent));
		typeList.Add(typeof(RevealEvent));
		// Starting at -3 means the first three reveals on the grid do not count; the thirteenth
		// reveal brings revealTotal to 10.
		revealTotal = -3;
	}

	public virtual void ProcessGameEvent(QuestTriggerSpawnEvent _event)
	{
		if (_event.questEventType == typeof(SpiderTempleEvent))
		{
			ourGrid = _event.parentLevel;
		}
	}

	public virtual void ProcessGameEvent(RevealEvent _event)
	{
		if (_event.grid != ourGrid)
		{
			return;
		}
		revealTotal++;
		// Below 70 the count walks through stages. From 10, each reveal tries poison, and from 20
		// it also tries mana burn. From 35 it tries corrosion and from 50 weaken, but only on
		// multiples of five. A warning bubble marks the start of each stage, and one more appears
		// at 65.
		if (revealTotal < 70)
		{
			if (revealTotal == 10)
			{
				// These warnings use SpeechBubbleType.game_event and no portrait, are anchored on
				// the player and are not passed to UIRegisterPopupPanelEvent.
				SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_SpiderTemple_Weakness01"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, GameManager.player.GridPosX, GameManager.player.GridPosY), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			}
			if (revealTotal >= 10)
			{
				EventManager.AddEvent(new PlayerTryPoisonEvent(GameManager.player, null));
			}
			if (revealTotal == 20)
			{
				SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_SpiderTemple_Weakness02"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, GameManager.player.GridPosX, GameManager.player.GridPosY), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			}
			if (revealTotal >= 20)
			{
				EventManager.AddEvent(new PlayerTryManaBurnEvent(GameManager.player, null));
			}
			if (revealTotal == 35)
			{
				SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_SpiderTemple_Weakness03"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, GameManager.player.GridPosX, GameManager.player.GridPosY), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			}
			// The float test is a divisibility check: 35/5 = 7 equals its floor, so corrosion is
			// tried, but 36/5 = 7.2 does not, so corrosion fires at 35, 40, 45 and so on.
			if (revealTotal >= 35 && (float)revealTotal / 5f == UnityEngine.Mathf.Floor((float)revealTotal / 5f))
			{
				EventManager.AddEvent(new PlayerTryCorrosionEvent(GameManager.player, null));
			}
			if (revealTotal == 50)
			{
				SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_SpiderTemple_Weakness04"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, GameManager.player.GridPosX, GameManager.player.GridPosY), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			}
			if (revealTotal >= 50 && (float)revealTotal / 5f == UnityEngine.Mathf.Floor((float)revealTotal / 5f))
			{
				EventManager.AddEvent(new PlayerTryWeakenEvent(GameManager.player));
			}
			if (revealTotal == 65)
			{
				SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_SpiderTemple_Weakness05"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, GameManager.player.GridPosX, GameManager.player.GridPosY), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
			}
		}
		// From 70 on, every fifth reveal (70, 75, ...) is lethal. A player with
		// DeathProtectionEffect is dealt 9999 damage directly; any other player gets a
		// SpiderTempleDeathEvent queued at the end.
		if (revealTotal >= 70 && (float)revealTotal / 5f == UnityEngine.Mathf.Floor((float)revealTotal / 5f))
		{
			if (GameManager.player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
			{
				GameManager.player.TakeDamage(9999);
			}
			else
			{
				EventManager.AddEventAtEndOfQueue(new SpiderTempleDeathEvent());
			}
		}
	}

	public virtual void ProcessGameEvent(SpiderTempleEvent _event)
	{
		// The altar is offered only before acceptance and while no SpiderTempleDeathEvent waits
		// unprocessed, so it does not appear over a pending death.
		if (!triggered && EventManager.GetUnProcessessedEventsByType(typeof(SpiderTempleDeathEvent)).Count == 0)
		{
			System.Collections.Generic.List<ButtonBase> list = new System.Collections.Generic.List<ButtonBase>();
			string text = TextManager.getTextManager().GetText("DungeonSign_SpiderTemple_Altar");
			SpriteBase spriteFromNumber = null;
			UnityEngine.Vector2 anchorPos = new UnityEngine.Vector2((float)_event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
			TextButton textButton = TextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("No"));
			list.Add(textButton);
			TextButton textButton2 = TextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("Yes"));
			textButton2.AddEvent(MouseEventType.mouseRelease, typeof(SpiderTempleAcceptEvent));
			list.Add(textButton2);
			SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text, list, spriteFromNumber, ImageAlign.left, anchorPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
		}
	}

	public virtual void ProcessGameEvent(SpiderTempleDeathEvent _event)
	{
		if (!died)
		{
			died = true;
			// died guards against the repeated death events that successive reveals queue, and
			// removing RevealEvent from typeList stops this handler from taking further reveals.
			typeList.Remove(typeof(RevealEvent));
			EventManager.AddEventAtEndOfQueue(new PlayerDeathEvent(GameManager.player));
		}
	}

	public virtual void ProcessGameEvent(SpiderTempleAcceptEvent _event)
	{
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_SpiderTemple_Accept"), null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, GameManager.player.GridPosX, GameManager.player.GridPosY), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		triggered = true;
		SpiderPotionItem spiderPotionItem = new SpiderPotionItem();
		// The potion values are read before the damage below, so a player at 30 health and 12 mana
		// gets a potion with healthValue 29 and manaValue 12.
		spiderPotionItem.healthValue = GameManager.player.Health - 1;
		spiderPotionItem.manaValue = GameManager.player.Mana;
		spiderPotionItem.UpdateDescription();
		EventManager.AddEvent(new PlayerCorrosionEvent(GameManager.player, null));
		EventManager.AddEvent(new PlayerWeakenEvent(GameManager.player));
		EventManager.AddEvent(new PlayerTryPoisonEvent(GameManager.player, null));
		EventManager.AddEvent(new PlayerTryManaBurnEvent(GameManager.player, null));
		GameManager.player.TakeNonLethalDamage(9999);
		EventManager.AddEvent(new ItemSpawnEvent(ourGrid, new GridPos(6, 5), spiderPotionItem));
	}
}
