/*
 * Runs a three-round arena challenge offered by an actor. Each HitBallSubDungeonEvent shows the
 * invitation for the current progress, and its Yes button raises HitBallArenaEvent. That event
 * spawns the matching HitBaller at the player's level at cell (3,2) and queues a MoveEvent to
 * (3,4). When a HitBaller1, HitBaller2 or HitBaller3 dies, the death handler sets progress to that
 * round, queues a MoveEvent to (3,8), drops a reward potion at (2,8), pays gold and shows a
 * victory bubble. After round three the invitation has no buttons.
 */
using System.Collections.Generic;
using Ionic.Zlib;
using UnityEngine;

// Brilleir - invites player to fight in hitball arena
public class HitBallSubDungeonHandler : GameEventHandler {

	/// <summary>
	/// Rounds won, 0 to 3; it starts at the int default 0 and is written only by the death handler,
	/// which assigns the round number rather than incrementing.
	/// </summary>
	int progress;

	public HitBallSubDungeonHandler() : base(5) {
		typeList.Add(typeof(HitBallSubDungeonEvent));
		typeList.Add(typeof(HitBallArenaEvent));
		typeList.Add(typeof(EnemyDeathEvent));
	}

	public virtual void ProcessGameEvent (HitBallSubDungeonEvent _event) {		
		// The branches are separate ifs, but nothing in them changes progress, so exactly one runs
		// for progress 0 to 3 and none for any other value.
		if (progress == 0) {
			List<ButtonBase> buttons = new List<ButtonBase>();
			string text = TextManager.getTextManager().GetText("DungeonSign_Hitball_Intro01");
			string portraitPath = "textures/Portraits/Enemy/Bandit";
			SpriteBase portrait = _event.actor.GetPortrait(2.0f, 2.0f);
			// The bubble is anchored on the actor's grid cell, converted to world space by
			// SpeechBubblePanel.ConvertGridPos.
			Vector2 bubblePosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

			// No has no event attached; only Yes leads to the arena.
			PaperTextButton button1 = PaperTextButton.CreateNew(4.0f, 1.0f, TextManager.getTextManager().GetText("No"), 2);
			buttons.Add(button1);
			PaperTextButton button2 = PaperTextButton.CreateNew(4.0f, 1.0f, TextManager.getTextManager().GetText("Yes"), 2);
			// The arena event carries no data, so the round it starts is read from progress when
			// it is handled, not when the bubble was shown.
			button2.AddEvent(MouseEventType.mouseRelease, typeof(HitBallArenaEvent));
			buttons.Add(button2);

			SpeechBubblePanel newPanel = SpeechBubblePanel.CreateNew(text, buttons, portrait, ImageAlign.left, 
					bubblePosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPanel));
		}
		if (progress == 1) {
			List<ButtonBase> buttons = new List<ButtonBase>();
			string text = TextManager.getTextManager().GetText("DungeonSign_Hitball_Intro02");
			string portraitPath = "textures/Portraits/Enemy/Bandit";
			SpriteBase portrait = _event.actor.GetPortrait(2.0f, 2.0f);
			Vector2 bubblePosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

			PaperTextButton button1 = PaperTextButton.CreateNew(4.0f, 1.0f, TextManager.getTextManager().GetText("No"), 2);
			buttons.Add(button1);
			PaperTextButton button2 = PaperTextButton.CreateNew(4.0f, 1.0f, TextManager.getTextManager().GetText("Yes"), 2);
			button2.AddEvent(MouseEventType.mouseRelease, typeof(HitBallArenaEvent));
			buttons.Add(button2);

			SpeechBubblePanel newPanel = SpeechBubblePanel.CreateNew(text, buttons, portrait, ImageAlign.left, 
					bubblePosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPanel));
		}
		if (progress == 2) {
			List<ButtonBase> buttons = new List<ButtonBase>();
			string text = TextManager.getTextManager().GetText("DungeonSign_Hitball_Intro03");
			string portraitPath = "textures/Portraits/Enemy/Bandit";
			SpriteBase portrait = _event.actor.GetPortrait(2.0f, 2.0f);
			Vector2 bubblePosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

			PaperTextButton button1 = PaperTextButton.CreateNew(4.0f, 1.0f, TextManager.getTextManager().GetText("No"), 2);
			buttons.Add(button1);
			PaperTextButton button2 = PaperTextButton.CreateNew(4.0f, 1.0f, TextManager.getTextManager().GetText("Yes"), 2);
			button2.AddEvent(MouseEventType.mouseRelease, typeof(HitBallArenaEvent));
			buttons.Add(button2);

			SpeechBubblePanel newPanel = SpeechBubblePanel.CreateNew(text, buttons, portrait, ImageAlign.left, 
					bubblePosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPanel));
		}
		// Final state: the bubble is created without buttons, so no further arena can be started
		// from here.
		if (progress == 3) {
			List<ButtonBase> buttons = new List<ButtonBase>();
			string text = TextManager.getTextManager().GetText("DungeonSign_Hitball_Intro04");
			string portraitPath = "textures/Portraits/Enemy/Bandit";
			SpriteBase portrait = _event.actor.GetPortrait(2.0f, 2.0f);
			Vector2 bubblePosition = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

			SpeechBubblePanel newPanel = SpeechBubblePanel.CreateNew(text, portrait, ImageAlign.left, 
					bubblePosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPanel));
		}
	}
	
	public virtual void ProcessGameEvent (HitBallArenaEvent _event) {		
		// Accepting does not advance progress; it only changes when the spawned HitBaller dies.
		// Progress 0 spawns HitBaller1, and so on up to HitBaller3 at progress 2.
		if (progress == 0) {
			EventManager.AddEvent(new MoveEvent(3, 4));
			// Enemy level is GameManager.player.Level at the moment of accepting, so the opponent
			// scales with the player.
			EventManager.AddEvent(new EnemySpawnEvent(typeof(HitBaller1), GameManager.player.Level, GameManager.gridManager.CurrentGrid, 
					new GridPos(3, 2),
					null));
			// The blinks mark both the (3,4) move target and the (3,2) spawn cell.
			EventManager.AddEvent(new AnimBlinkEvent(new GridPos(3, 4), 0.001f));
			EventManager.AddEvent(new AnimBlinkEvent(new GridPos(3, 2), 0.001f));
		}
		if (progress == 1) {
			EventManager.AddEvent(new MoveEvent(3, 4));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(HitBaller2), GameManager.player.Level, GameManager.gridManager.CurrentGrid, 
					new GridPos(3, 2),
					null));
			EventManager.AddEvent(new AnimBlinkEvent(new GridPos(3, 4), 0.001f));
			EventManager.AddEvent(new AnimBlinkEvent(new GridPos(3, 2), 0.001f));
		}
		if (progress == 2) {
			EventManager.AddEvent(new MoveEvent(3, 4));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(HitBaller3), GameManager.player.Level, GameManager.gridManager.CurrentGrid, 
					new GridPos(3, 2),
					null));
			EventManager.AddEvent(new AnimBlinkEvent(new GridPos(3, 4), 0.001f));
			EventManager.AddEvent(new AnimBlinkEvent(new GridPos(3, 2), 0.001f));
		}
	}
	
	/// <summary>
	/// Receives every EnemyDeathEvent; only the three HitBaller types, matched by exact type, do
	/// anything here.
	/// </summary>
	public virtual void ProcessGameEvent (EnemyDeathEvent _event) {		
		if (_event.enemy.GetType() == typeof(HitBaller1)) {
			// Plain assignment, so killing HitBaller1 sets progress to 1 whatever it was before.
			progress = 1;
			EventManager.AddEvent(new MoveEvent(3, 8));
			EventManager.AddEvent(new AnimBlinkEvent(new GridPos(3, 8), 0.001f));
			EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(2, 8), new HealthPotionItem()));
			// Rewards rise with the round: a health potion and 5 gold here, a mana potion and 10
			// gold for round two, and a reflex potion and 15 gold for round three.
			EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 5));

			List<ButtonBase> buttons = new List<ButtonBase>();
			string text = TextManager.getTextManager().GetText("DungeonSign_Hitball_Victory01");
			string portraitPath = "textures/Portraits/Enemy/Bandit";
			SpriteBase portrait = SpriteLoader.GetSpriteLoader().CreateSprite(portraitPath, new Vector4(0.0f, 0.0f, 128.0f, 128.0f), 2.0f, 2.0f);
			// Centre of the fixed cell (1,8), offset by the grid's world position: with the grid
			// at (0,0) the bubble sits at (1.5, 8.5).
			Vector2 bubblePosition = new Vector2(1.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 8.5f + GameManager.gridManager.CurrentGrid.transform.position.y);

			SpeechBubblePanel newPanel = SpeechBubblePanel.CreateNew(text, portrait, ImageAlign.left, 
					bubblePosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPanel));
		}
		if (_event.enemy.GetType() == typeof(HitBaller2)) {
			// Round two cleared; the next invitation uses Intro03 and spawns HitBaller3.
			progress = 2;
			EventManager.AddEvent(new MoveEvent(3, 8));
			EventManager.AddEvent(new AnimBlinkEvent(new GridPos(3, 8), 0.001f));
			EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(2, 8), new ManaPotionItem()));
			EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 10));

			List<ButtonBase> buttons = new List<ButtonBase>();
			string text = TextManager.getTextManager().GetText("DungeonSign_Hitball_Victory02");
			string portraitPath = "textures/Portraits/Enemy/Bandit";
			SpriteBase portrait = SpriteLoader.GetSpriteLoader().CreateSprite(portraitPath, new Vector4(0.0f, 0.0f, 128.0f, 128.0f), 2.0f, 2.0f);
			Vector2 bubblePosition = new Vector2(1.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 8.5f + GameManager.gridManager.CurrentGrid.transform.position.y);

			SpeechBubblePanel newPanel = SpeechBubblePanel.CreateNew(text, portrait, ImageAlign.left, 
					bubblePosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPanel));
		}
		if (_event.enemy.GetType() == typeof(HitBaller3)) {
			// Progress 3 switches the invitation to the button-less Intro04 text.
			progress = 3;
			EventManager.AddEvent(new MoveEvent(3, 8));
			EventManager.AddEvent(new AnimBlinkEvent(new GridPos(3, 8), 0.001f));
			EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(2, 8), new ReflexPotionItem()));
			EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 15));

			List<ButtonBase> buttons = new List<ButtonBase>();
			string text = TextManager.getTextManager().GetText("DungeonSign_Hitball_Victory03");
			string portraitPath = "textures/Portraits/Enemy/Bandit";
			SpriteBase portrait = SpriteLoader.GetSpriteLoader().CreateSprite(portraitPath, new Vector4(0.0f, 0.0f, 128.0f, 128.0f), 2.0f, 2.0f);
			Vector2 bubblePosition = new Vector2(1.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 8.5f + GameManager.gridManager.CurrentGrid.transform.position.y);

			SpeechBubblePanel newPanel = SpeechBubblePanel.CreateNew(text, portrait, ImageAlign.left, 
					bubblePosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPanel));
		}
	}
}
