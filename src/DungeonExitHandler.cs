/*
 * Places exit interactions on a level. A normal exit spawn builds a DungeonExitInteraction and
 * keeps it and its level in fields, replacing any earlier one. A boss exit spawn places its
 * interaction without keeping a reference.
 */
using UnityEngine;

public class DungeonExitHandler : GameEventHandler {

	private DungeonExitInteraction normalExit;
	private GridLevel exitLevel;
    
	public DungeonExitHandler() {
		typeList.Add(typeof(DungeonExitSpawnEvent));
        typeList.Add(typeof(DungeonBossExitSpawnEvent));
	}

	public virtual  void ProcessGameEvent( DungeonExitSpawnEvent _event) {
		normalExit = new DungeonExitInteraction (_event.parentLevel);
		normalExit.PlaceInGrid (_event.parentLevel, _event.gridX, _event.gridY);
		this.exitLevel = _event.parentLevel;
	}

	public virtual  void ProcessGameEvent( DungeonExitRemoveEvent _event) {
    }

    public virtual  void ProcessGameEvent( DungeonBossExitSpawnEvent _event){
        DungeonBossExitInteraction bossExit = new DungeonBossExitInteraction(_event.parentLevel);
        bossExit.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
    }
}
