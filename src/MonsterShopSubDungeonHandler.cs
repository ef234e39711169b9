/// <summary>
/// Runs a shop sign that, for 5 gold, summons a random monster onto cell (2,1) of the current grid.
/// Reading the sign raises a speech bubble. If (2,1) already holds an enemy, the player gets only a
/// refusal with an OK button. Otherwise it shows a random greeting with No and, when affordable,
/// Yes. Pressing Yes raises MonsterShopBuyEvent, whose handler queues the gold payment, the spawn
/// of a type chosen by PickEnemy and a blink animation on that cell.
/// </summary>
public class MonsterShopSubDungeonHandler : GameEventHandler
{
	public MonsterShopSubDungeonHandler()
		: base(5)
	{
		typeList.Add(typeof(MonsterShopSubDungeonEvent));
		typeList.Add(typeof(MonsterShopBuyEvent));
	}

	public virtual void ProcessGameEvent(MonsterShopSubDungeonEvent _event)
	{
		// Every purchase spawns on the single cell (2,1), so an occupied cell switches to the
		// refusal branch.
		if (!GameManager.gridManager.CurrentGrid.IsEnemy(2, 1))
		{
			System.Collections.Generic.List<ButtonBase> list = new System.Collections.Generic.List<ButtonBase>();
			// The int overload of Random.Range excludes its upper bound, so s is 0 to 6 and the
			// token runs from DungeonSign_MonsterShop00 to DungeonSign_MonsterShop06.
			string s = UnityEngine.Mathf.FloorToInt(UnityEngine.Random.Range(0, 7)).ToString();
			string textToken = "DungeonSign_MonsterShop0" + s;
			string text = TextManager.getTextManager().GetText(textToken);
			SpriteBase spriteFromNumber = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3078, 1f, 1f);
			// Anchors the bubble at the centre of the sign's cell in world space: a sign at (4,3)
			// on a grid placed at (10,0) gives (14.5, 3.5).
			UnityEngine.Vector2 anchorPos = new UnityEngine.Vector2((float)_event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
			PaperTextButton paperTextButton = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("No"), 2, "fonts/DDCalli_18");
			list.Add(paperTextButton);
			// Yes is offered only at 5 gold or more, the same 5 spent in the buy handler; a poorer
			// player sees only No.
			if (GameManager.player.Gold >= 5)
			{
				PaperTextButton paperTextButton2 = PaperTextButton.CreateNew(3f, 1f, TextManager.getTextManager().GetText("Yes"), 2, "fonts/DDCalli_18");
				paperTextButton2.AddEvent(MouseEventType.mouseRelease, typeof(MonsterShopBuyEvent));
				list.Add(paperTextButton2);
			}
			SpeechBubblePanel spawnPanel = SpeechBubblePanel.CreateNew(text, list, spriteFromNumber, ImageAlign.left, anchorPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(spawnPanel));
		}
		else
		{
			System.Collections.Generic.List<ButtonBase> list2 = new System.Collections.Generic.List<ButtonBase>();
			string text2 = TextManager.getTextManager().GetText("DungeonSign_MonsterShopFail");
			SpriteBase spriteFromNumber2 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3078, 1f, 1f);
			UnityEngine.Vector2 anchorPos2 = new UnityEngine.Vector2((float)_event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
			PaperTextButton paperTextButton3 = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("System_Button_OK"), 2, "fonts/DDCalli_18");
			list2.Add(paperTextButton3);
			SpeechBubblePanel spawnPanel2 = SpeechBubblePanel.CreateNew(text2, list2, spriteFromNumber2, ImageAlign.left, anchorPos2, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(spawnPanel2));
		}
	}

	private System.Type PickEnemy()
	{
		System.Collections.Generic.List<System.Type> list = new System.Collections.Generic.List<System.Type>();
		list.Add(typeof(Zombie));
		list.Add(typeof(Warlock));
		list.Add(typeof(Serpent));
		list.Add(typeof(MeatMan));
		list.Add(typeof(Bandit));
		list.Add(typeof(Wraith));
		list.Add(typeof(Goblin));
		list.Add(typeof(DragonSpawn));
		list.Add(typeof(Gorgon));
		// Range(0, Count) gives an index from 0 to 8, so each of the nine types is equally likely.
		return list[UnityEngine.Random.Range(0, list.Count)];
	}

	public virtual void ProcessGameEvent(MonsterShopBuyEvent _event)
	{
		EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 5));
		// The spawned monster takes the player's current level.
		EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), GameManager.player.Level, GameManager.gridManager.CurrentGrid, new GridPos(2, 1), null));
		EventManager.AddEvent(new AnimBlinkEvent(new GridPos(2, 1), 0.001f));
	}
}
