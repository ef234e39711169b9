/*
 * Reworks the bridge troll dungeon into a single-boss variant with no region pools or altars. It
 * registers SilverBloodMageHandler and, just before placement, resets the boss and swaps Rusalka
 * for Zombie in the enemy list.
 */
using UnityEngine;
using System.Collections.Generic;
public class SilverBloodMageDungeon : BridgeTrollDungeon
{
	
	public SilverBloodMageDungeon():base()
	{
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverBloodMageBoss));
		regionPool.Clear();
		secretRegionPool.Clear();
	}
	
	protected override void PlaceAltars()
	{
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		EventManager.AddHandler(new SilverBloodMageHandler());
	}
	
	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		// Reset again here so only this boss is in the list when base.PlaceEnemies runs.
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverBloodMageBoss));
		enemyTypeList.Remove(typeof(Rusalka));
		enemyTypeList.Add(typeof(Zombie));
		base.PlaceEnemies(_placeWeight, _upperBound);
	}
}
