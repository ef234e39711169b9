/*
 * Runs a piety trade at a puzzle item and, once, preloads fixed value sequences into the
 * registered JehoraJeheyuHandler. A JehoraPuzzleEvent either grants the reward, when the player
 * has at least 39 piety, or reports how much is missing; pietyMet makes the reward one-time. The
 * first PlayerPietyEvent fills RollPrediction, and for one dungeon type PunishNum as well,
 * according to the dungeon type given to the constructor.
 */
using System;

public class JehoraPuzzleHandler : GameEventHandler
{
	private Type dungeonType;

	private bool triggered;

	private bool pietyMet;
	
	public JehoraPuzzleHandler(Type _dungeonType) : base(99)
	{
		this.typeList.Add(typeof(PlayerPietyEvent));
		this.typeList.Add(typeof(JehoraPuzzleEvent));
		dungeonType = _dungeonType;
		triggered = false;
		pietyMet = false;
	}
	
	public virtual void ProcessGameEvent(JehoraPuzzleEvent _event)
	{
		// With 45 piety the player gains 25 max health and drops to 6 piety; pietyMet then
		// suppresses the shortfall bubble below.
		if (GameManager.player.Piety >= 39 && !pietyMet)
		{
			pietyMet = true;
			SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("Puzzle_JJ01_PietyHave"), null, ImageAlign.left, new UnityEngine.Vector2((float)_event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
			GameManager.player.HealthMax += 25;
			GameManager.player.Piety -= 39;
		}
		if (!pietyMet)
		{
			// The shortfall is 39 minus current piety, so 30 piety shows 9.
			SpeechBubblePanel.CreateNew(string.Format(TextManager.getTextManager().GetText("Puzzle_JJ01_PietyNeed"), 39 - GameManager.player.Piety), null, ImageAlign.left, new UnityEngine.Vector2((float)_event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, (float)_event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
		}
	}

	public virtual void ProcessGameEvent(PlayerPietyEvent _event)
	{
		if (!triggered)
		{
			triggered = true;
			JehoraJeheyuHandler handler = (JehoraJeheyuHandler) EventManager.GetHandlerByType(typeof(JehoraJeheyuHandler));
			// The first dungeon type appends thirty 1s. The second appends nine 1, 20 pairs and
			// then nine 20s, 27 values in all, plus 17 PunishNum entries.
			if (dungeonType == typeof(JJPuzzleDungeon01))
			{
				for(int i = 0; i < 30; i++)
				{
					handler.RollPrediction.Add( 1 );
				}
			}
			if (dungeonType == typeof(JJPuzzleDungeon02))
			{
				for(int i = 0; i < 9; i++)
				{
					handler.RollPrediction.Add( 1 );
					handler.RollPrediction.Add( 20 );
				}
				for(int i = 0; i < 9; i++)
				{
					handler.RollPrediction.Add( 20 );
				}
				handler.PunishNum.Add( 0 );
				handler.PunishNum.Add( 6 );
				handler.PunishNum.Add( 9 );
				handler.PunishNum.Add( 3 );
				handler.PunishNum.Add( 0 );
				handler.PunishNum.Add( 1 );
				handler.PunishNum.Add( 9 );
				handler.PunishNum.Add( 3 );
				handler.PunishNum.Add( 0 );
				handler.PunishNum.Add( 0 );
				handler.PunishNum.Add( 0 );
				handler.PunishNum.Add( 0 );
				handler.PunishNum.Add( 0 );
				handler.PunishNum.Add( 0 );
				handler.PunishNum.Add( 0 );
				handler.PunishNum.Add( 0 );
				handler.PunishNum.Add( 0 );
			}
		}
	}
}
