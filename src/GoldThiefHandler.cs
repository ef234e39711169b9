/*
 * Starts the gold thief quest as soon as its boss spawns: the player is renamed, the panels
 * refresh, and the player's gold is set to zero.
 */
using UnityEngine;

public class GoldThiefHandler : GameEventHandler {

	public GoldThiefHandler () : base(5) 
	{
		typeList.Add(typeof(EnemySpawnEvent));
	}

	#region Event Handlers
	public virtual void ProcessGameEvent (EnemySpawnEvent _event) {		
		if (_event.enemyType == typeof(GoldThiefBoss)) {
			GameManager.player.PlayerName = TextManager.getTextManager().GetText("Quest_EasyThief_PlayerName");
			EventManager.AddEvent(new UIRefreshPanelsEvent());
			// Queues a zero-point experience event alongside the panel refresh.
			EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 0));
			GameManager.player.Gold = 0;
			// Gold is zeroed directly, and a spend of 0 is then queued.
			EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 0));
		}
	}
	#endregion
}
