/*
 * Defines an island dungeon with a gorgon boss and a fixed enemy list in which Naga appears twice;
 * it sets no toughness or difficulty rating of its own. Its FinalisePickups queues a title
 * signpost and nine IslandGorgon spawns before the base pickup step.
 */
using UnityEngine;

public class IslandMadnessDungeon : DungeonBuilderBase
{
	public IslandMadnessDungeon() : base()
	{
		enemyLowerBound = 0.50f;
		enemyUpperBound = 0.50f;

		bossTypeList.Add(typeof(IslandGorgonBoss));
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);

		enemyTypeList.Clear();
		enemyTypeList.Add(typeof(Imp));
		enemyTypeList.Add(typeof(Goblin));
		enemyTypeList.Add(typeof(Naga));
		enemyTypeList.Add(typeof(Naga));
		enemyTypeList.Add(typeof(Serpent));
		enemyTypeList.Add(typeof(Wraith));
		enemyTypeList.Add(typeof(Golem));
		enemyTypeList.Add(typeof(GooBlob));
		
		base.BuildLevel(_gridManager, new IslandGenerator(20, 20, 2, 5, true, true, 1, false), new DungeonTileset(), _isRoot );
		
		EventManager.AddHandler(new IslandMadnessHandler());
	}

    protected override void FinalisePickups()
    {
        TextManager textMgr = TextManager.getTextManager();
        string itemName = "DungeonSign_IslandMadness";
        // The signpost text is looked up here and passed in the argument array. Its cell (1,3) is
        // fixed rather than taken from the layout.
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { textMgr.GetText(itemName) }, new GridPos(1, 3));//title label

        // The nine spawns differ only in their second argument, 1 through 9, and all use
        // GridPos(-1, -1) rather than a grid cell. No cell is flagged Occupied for them.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 1, myGrid, new GridPos(-1, -1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 2, myGrid, new GridPos(-1, -1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 3, myGrid, new GridPos(-1, -1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 4, myGrid, new GridPos(-1, -1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 5, myGrid, new GridPos(-1, -1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 6, myGrid, new GridPos(-1, -1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 7, myGrid, new GridPos(-1, -1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 8, myGrid, new GridPos(-1, -1), null));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(IslandGorgon), 9, myGrid, new GridPos(-1, -1), null));

        base.FinalisePickups();
    }
}
