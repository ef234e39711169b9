/*
 * Gives the silver berserker encounter its flavour and pacing. The first time a revealed cell
 * holds the boss, a speech bubble with two name buttons pops up, and bossRevealed keeps it from
 * reappearing. Every other enemy spawn gets a random name out of six and a blink effect. Each boss
 * blink adds 5 to its damage and advances blinkProg, which picks the speech line for blinks one to
 * four.
 */
using UnityEngine;
using System.Collections.Generic;

public class SilverBerserkerHandler : GameEventHandler {
	private bool bossRevealed;
	private int blinkProg;

	public SilverBerserkerHandler() : base(5) 
	{
		typeList.Add(typeof(RevealEvent));
		typeList.Add(typeof(EnemySpawnEvent));
		typeList.Add(typeof(EnemyBlinkEvent));
	}

	#region Event Handlers
	public virtual void ProcessGameEvent(RevealEvent _event) {
		// Checks for null before the type test, since revealed cells may be empty.
		if (_event.grid.GetEnemy(_event.xGridPos,_event.yGridPos) != null && 
			_event.grid.GetEnemy(_event.xGridPos,_event.yGridPos).GetType() == typeof(SilverBerserkerBoss) &&
			!bossRevealed) {
			bossRevealed = true;
			string dialog = TextManager.getTextManager().GetText("EnemyBossSpeech_SilverBerserker");
			List<ButtonBase> buttonList = new List<ButtonBase>();
			SpriteBase spriteBase = null;
			// Adding 0.5 centres the bubble on the cell; the grid's transform turns the grid
			// coordinates into world coordinates.
			Vector2 worldPosition = new Vector2(_event.xGridPos+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,
				_event.yGridPos+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y);
			PaperTextButton button1 = PaperTextButton.CreateNew(4, 1, TextManager.getTextManager().GetText("EnemyName_BerserkName01"), 2, "fonts/DDCalli_18");		
			buttonList.Add(button1);
			PaperTextButton button2 = PaperTextButton.CreateNew(4, 1, TextManager.getTextManager().GetText("EnemyName_BerserkName05"), 2, "fonts/DDCalli_18");		
			buttonList.Add(button2);				
			SpeechBubblePanel speechPanel = SpeechBubblePanel.CreateNew(dialog, buttonList, spriteBase,ImageAlign.left,worldPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(speechPanel));	
		}
	}

	public virtual void ProcessGameEvent (EnemySpawnEvent _event) {
		if (_event.enemyType != typeof(SilverBerserkerBoss)) {
			EnemyBase _enemy = _event.parentLevel.GetEnemy(_event.gridX,_event.gridY);
			// The upper bound is exclusive, giving values 0 to 5, one for each of the six name
			// cases.
			switch(UnityEngine.Random.RandomRange(0,6)) {
			case 0:
				_enemy.Name = TextManager.getTextManager().GetText("EnemyName_BerserkName01");
				break;
			case 1:
				_enemy.Name = TextManager.getTextManager().GetText("EnemyName_BerserkName02");
				break;
			case 2:
				_enemy.Name = TextManager.getTextManager().GetText("EnemyName_BerserkName03");
				break;
			case 3:
				_enemy.Name = TextManager.getTextManager().GetText("EnemyName_BerserkName04");
				break;
			case 4:
				_enemy.Name = TextManager.getTextManager().GetText("EnemyName_BerserkName05");
				break;
			case 5:
				_enemy.Name = TextManager.getTextManager().GetText("EnemyName_BerserkName06");
				break;
			}			
			// Every non-boss spawn can blink, which applies even to enemies spawned by other
			// handlers.
			_enemy.Effects.AddEffect(typeof(BlinkEffect));
		}		
	}
	
	public virtual void ProcessGameEvent (EnemyBlinkEvent _event) {
		if (_event.enemy.GetType() == typeof(SilverBerserkerBoss)) {
			// Damage rises without limit; after four blinks the boss has gained 20.
			_event.enemy.Damage += 5;
			blinkProg++;
			// blinkProg starts at 0 and only goes up, so each of the four lines comes up once;
			// later blinks add only damage.
			if (blinkProg == 1) {
				string dialog = TextManager.getTextManager().GetText("EnemyBossSpeech_SilverBerserker_01");				
				SpeechBubblePanel speechPanel = SpeechBubblePanel.CreateNew(dialog, null, ImageAlign.left,
					new Vector2(_event.enemy.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,
						_event.enemy.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
			}
			if (blinkProg == 2) {
				string dialog = TextManager.getTextManager().GetText("EnemyBossSpeech_SilverBerserker_02");				
				SpeechBubblePanel speechPanel = SpeechBubblePanel.CreateNew(dialog, null, ImageAlign.left,
					new Vector2(_event.enemy.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,
						_event.enemy.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
			}
			if (blinkProg == 3) {
				string dialog = TextManager.getTextManager().GetText("EnemyBossSpeech_SilverBerserker_03");				
				SpeechBubblePanel speechPanel = SpeechBubblePanel.CreateNew(dialog, null, ImageAlign.left,
					new Vector2(_event.enemy.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,
						_event.enemy.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
			}
			if (blinkProg == 4) {
				string dialog = TextManager.getTextManager().GetText("EnemyBossSpeech_SilverBerserker_04");				
				SpeechBubblePanel speechPanel = SpeechBubblePanel.CreateNew(dialog, null, ImageAlign.left,
					new Vector2(_event.enemy.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,
						_event.enemy.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
			}
		}
	}
	#endregion
}
