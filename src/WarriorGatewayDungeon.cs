/*
 * Builds a forest gateway dungeon. The constructor sets its region pool, enemy bounds and a
 * DruidBoss. Build adds goats and golems after the base build, then lays out a labyrinth with
 * ForestTileset and installs DruidDungeonHandler.
 */
using UnityEngine;
using StateEvent;

public class WarriorGatewayDungeon : DungeonBuilderBase
{
	public WarriorGatewayDungeon() : base()
	{
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(ForestRegion01));
		regionPool.Add(typeof(ForestRegion02));
		
		enemyLowerBound = 0.5f;
		enemyUpperBound = 0.5f;
		
		bossTypeList.Add(typeof(DruidBoss));
		
		enemyToughness = 1.0f;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		// Added after base.Build, so these types are appended to whatever the base step left in
		// the list.
		enemyTypeList.Add(typeof(Goat));
		enemyTypeList.Add(typeof(Golem));
		
		bool hasGod = false;
		
		foreach (System.Type _god in godTypeList)
		{
			if (_god == typeof(GodTaurog))
			{
				hasGod = true;
			}
		}
		
		base.BuildLevel(_gridManager, new EasyMonkLabyrinthGenerator(true, 3, 20, true), new ForestTileset(), _isRoot);
		
		EventManager.AddHandler(new DruidDungeonHandler());
	}
}
