/*
 * Reworks the wizard gateway dungeon into a single-boss variant with no region pools, shops or
 * altars. It also removes DeathProtectionGlyph from the glyph pool.
 */
using UnityEngine;
using System.Collections.Generic;
public class SilverFighterDungeon : WizardGatewayDungeon
{
	
	
	public SilverFighterDungeon():base()
	{
		enemyToughness = 1.0f;
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverFighterBoss));
		regionPool.Clear();
		secretRegionPool.Clear();
	}
	
	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
	}
	
	public override void PlaceEnemies(float _placeWeight, float _upperBound)
	{
		// Reset again so the list holds only this boss when base.PlaceEnemies runs.
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverFighterBoss));
		base.PlaceEnemies(_placeWeight,_upperBound);
	}
	
	public override void PlaceShops()
	{
	}
	
	public override void SetGlyphs()
	{
		base.SetGlyphs();
		// Removed after base.SetGlyphs has filled the pool.
		glyphPool.Remove(typeof(DeathProtectionGlyph));
	}
	
	protected override void PlaceAltars()
	{
	}
}
