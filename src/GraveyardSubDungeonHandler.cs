/*
 * On the first GraveStoneReadEvent01, spawns a level-5 Pravesh at cell (3,3) with a blink
 * animation there; summonPravesh stops later reads from spawning another.
 */
using Ionic.Zlib;
using UnityEngine;

// Graveyard dungeon - summon Pravesh
public class GraveyardSubDungeonHandler : GameEventHandler {

	private bool summonPravesh;
	private bool summonThrawn;

	public GraveyardSubDungeonHandler() : base(5) {
		typeList.Add(typeof(GraveStoneReadEvent01));
	}
	
	public virtual void ProcessGameEvent (GraveStoneReadEvent01 _event) {		
		if (!summonPravesh) {
			EventManager.AddEventAtEndOfQueue(new EnemySpawnEvent(typeof(Pravesh), 5, GameManager.gridManager.CurrentGrid, 
					new GridPos(3, 3),
					null));
			EventManager.AddEvent(new AnimBlinkEvent(new GridPos(3, 3), 0.001f));
			summonPravesh = true;
		}
	}
}
