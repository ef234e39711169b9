/*
 * Builds the same treasure room as the other secret dungeons and fills it with eight different
 * enemies, one per cell, before the base pickup step.
 */
using UnityEngine;

public class SecretMonsterDungeon : DungeonBuilderBase
{
	public SecretMonsterDungeon()
	{
		
	}
	
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new TreasureRoomGenerator(), new NecroTileset(), _isRoot);
	}

	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();
		
		// The eight spawns cover every cell from (1,1) to (3,3) except the centre (2,2), which
		// stays empty.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 1, myGrid, new GridPos(1, 1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(2, 1), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawn), 1, myGrid, new GridPos(3, 1), null));

		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(1, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(GooBlob), 1, myGrid, new GridPos(3, 2), null));

		EventManager.AddEvent(new EnemySpawnEvent(typeof(Wraith), 1, myGrid, new GridPos(1, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goat), 1, myGrid, new GridPos(2, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 1, myGrid, new GridPos(3, 3), null));

		base.FinalisePickups();
	}
}
