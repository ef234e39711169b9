/*
 * Builds a desert gateway dungeon. The constructor sets its region pool and picks one boss. Build
 * appends desert enemy types after the base build, then lays out an oasis map with DesertTileset
 * and installs OasisDungeonHandler.
 */
using UnityEngine;
using StateEvent;
using System;

public class WizardGatewayDungeon : DungeonBuilderBase
{
	public WizardGatewayDungeon() : base()
	{
		regionPool.Add(typeof(GlobalRegion01));
		regionPool.Add(typeof(DesertRegion01));
		regionPool.Add(typeof(DesertRegion02));
		
		// The int overload of Random.Range excludes its upper bound, so this yields 0 or 1 and
		// exactly one of the two bosses is added, chosen once per instance.
		switch (UnityEngine.Random.Range(0, 2))
		{
		case 0:
			bossTypeList.Add(typeof(GooBlobBoss));
			break;
			
		case 1:
			bossTypeList.Add(typeof(WarlockBoss));
			break;
		}
		
		enemyToughness = 1.0f;
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		
		// DesertTroll is added twice, so the list holds two entries for it.
		enemyTypeList.Add(typeof(DesertTroll));
		enemyTypeList.Add(typeof(DesertTroll));
		enemyTypeList.Add(typeof(GooBlob));
		enemyTypeList.Add(typeof(Wraith));
		
		bool hasGod = false;
		
		foreach (System.Type _god in godTypeList)
		{
			if (_god == typeof(GodMysteraAnnur))
			{
				hasGod = true;
			}
		}

		this.BuildLevel(_gridManager, new OasisGenerator(20, 20, 20, 3, 7, true, 50), new DesertTileset(), _isRoot);
		
		EventManager.AddHandler(new OasisDungeonHandler());
	}
}
