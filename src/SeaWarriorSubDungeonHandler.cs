/// <summary>
/// Drives the Sea Warrior boss fight. SeaWarriorEvent records the boss's level in myGrid, shows its
/// speech, removes its PacifistEffect and queues fifty SeaSerpents onto that level. While the
/// current grid is myGrid, every melee hit, spell hit or knock-back on the SeaWarrior makes
/// EnemiesReact scatter the enemies to random clear cells. The boss's death quietly removes every
/// SeaSerpent and plays an illusion-kill animation for each.
/// </summary>
public class SeaWarriorSubDungeonHandler : GameEventHandler
{
	private GridLevel myGrid;

	public SeaWarriorSubDungeonHandler()
		: base(5)
	{
		typeList.Add(typeof(SeaWarriorEvent));
		typeList.Add(typeof(PlayerDealMeleeDamageEvent));
		typeList.Add(typeof(PlayerDealSpellDamageEvent));
		typeList.Add(typeof(EnemyKnockBackEvent));
		typeList.Add(typeof(EnemyDeathEvent));
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		if (_event.enemy.GetType() == typeof(SeaWarrior))
		{
			for (int i = 0; i < myGrid.xBlocks; i++)
			{
				for (int j = 0; j < myGrid.yBlocks; j++)
				{
					EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(i, j);
					if (!(enemy == null))
					{
						if (enemy.GetType() == typeof(SeaSerpent))
						{
							GridPos randomClearGridPos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
							// Each serpent is removed quietly, and its illusion-kill animation
							// plays at a random clear cell with a random delay between 0.01 and
							// 0.5, so the kills are staggered.
							EventManager.AddEvent(new EnemyQuietRemoveEvent(enemy));
							EventManager.AddEvent(new AnimIllusionKillEvent(randomClearGridPos, UnityEngine.Random.Range(0.01f, 0.5f)));
						}
					}
				}
			}
		}
	}

	public virtual void EnemiesReact(EnemyBase _boss)
	{
		// moved records enemies already handled. MoveTo relocates an enemy during the scan, so
		// without this list an enemy sent to a cell not yet visited would be moved again when the
		// loop reaches it.
		System.Collections.Generic.List<EnemyBase> moved = new System.Collections.Generic.List<EnemyBase>();
		for (int i = 0; i < myGrid.xBlocks; i++)
		{
			for (int j = 0; j < myGrid.yBlocks; j++)
			{
				EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(i, j);
				if (!(enemy == null) && !moved.Contains(enemy))
				{
					moved.Add(enemy);
					// Slowed enemies, the boss included, stay put; each other enemy blinks to a
					// fresh random clear cell.
					if (!enemy.Effects.CheckEffect(typeof(SlowedEffect)))
					{
						GridPos randomClearGridPos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
						EventManager.AddEvent(new AnimBlinkEvent(new GridPos(randomClearGridPos.x, randomClearGridPos.y), 0.001f));
						enemy.MoveTo(randomClearGridPos.x, randomClearGridPos.y);
					}
				}
			}
		}
	}

	public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
	{
		// The bool conversion of myGrid is false until SeaWarriorEvent has set it, so hits before
		// the boss speaks, or on another grid, do nothing.
		if ((bool)myGrid && GameManager.gridManager.CurrentGrid == myGrid && _event.enemy.GetType() == typeof(SeaWarrior))
		{
			EnemiesReact(_event.enemy);
		}
	}

	public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		if ((bool)myGrid && GameManager.gridManager.CurrentGrid == myGrid && _event.enemy.GetType() == typeof(SeaWarrior))
		{
			EnemiesReact(_event.enemy);
		}
	}

	public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
	{
		if ((bool)myGrid && GameManager.gridManager.CurrentGrid == myGrid && _event.enemy.GetType() == typeof(SeaWarrior))
		{
			EnemiesReact(_event.enemy);
		}
	}

	public virtual void ProcessGameEvent(SeaWarriorEvent _event)
	{
		myGrid = _event.actor.ParentLevel;
		System.Collections.Generic.List<ButtonBase> list = new System.Collections.Generic.List<ButtonBase>();
		string text = string.Empty;
		text = TextManager.getTextManager().GetText("EnemyBossSpeech_SeaWarrior");
		SpriteBase portrait = _event.actor.GetPortrait(2f, 2f);
		UnityEngine.Vector2 anchorPos = new UnityEngine.Vector2((float)_event.actor.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
		PaperTextButton paperTextButton = PaperTextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("System_Button_OK"), 2, "fonts/DDCalli_18");
		list.Add(paperTextButton);
		SpeechBubblePanel panel = SpeechBubblePanel.CreateNew(text, list, portrait, ImageAlign.left, anchorPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
		_event.actor.Effects.RemoveEffect(typeof(PacifistEffect));
		EventManager.AddEvent(new AnimGodDiscoveryEvent(new GridPos(7, 7), 0.01f));
		// Fifty spawn events are queued at once, each for a level-10 SeaSerpent on the boss's
		// level at a default GridPos.
		for (int i = 0; i < 50; i++)
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(SeaSerpent), 10, _event.actor.ParentLevel, new GridPos(), null));
		}
	}
}
