/*
 * Renames the player for the thief quest and refreshes the UI when the silver thief boss spawns,
 * without touching the player's gold.
 */
using UnityEngine;

public class SilverThiefHandler : GameEventHandler {

	public SilverThiefHandler () : base(5) 
	{
		typeList.Add(typeof(EnemySpawnEvent));
	}

	#region Event Handlers
	public virtual void ProcessGameEvent (EnemySpawnEvent _event) {		
		if (_event.enemyType == typeof(SilverThiefBoss)) {
			GameManager.player.PlayerName = TextManager.getTextManager().GetText("Quest_EasyThief_PlayerName");
			EventManager.AddEvent(new UIRefreshPanelsEvent());
			// Queues a zero-point experience event after the refresh.
			EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 0));
		}
	}
	#endregion
}
