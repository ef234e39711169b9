/*
 * Turns the cult dungeon into a single-boss variant with no region pools. It also puts an assassin
 * contract in the player's inventory, drops PetrifyGlyph from the glyph pool, and limits altars to
 * the gods left after six are removed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class SilverAssassinDungeon : CultDungeon
{
	
	public SilverAssassinDungeon() : base()
	{
		bossTypeList.Clear();
		bossTypeList.Add(typeof(SilverAssassinBoss1));
		regionPool.Clear();
		secretRegionPool.Clear();
	}
	
	public override void Build (GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		InfoCarrier.GetInfoCarrier().IsValueDungeon = false;
		InventoryItem a = new AssassinContractItem_02();
		// Queued as an event after base.Build has run, not added to the inventory directly.
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(),a));
	}
	
	public override void SetGlyphs()
	{
		base.SetGlyphs();
		glyphPool.Remove(typeof(PetrifyGlyph));
	}
	
	protected override void PlaceAltars()
	{
		godTypeList.Remove(typeof(GodEarthmother));
		godTypeList.Remove(typeof(GodMysteraAnnur));
		godTypeList.Remove(typeof(GodJehoraJeheyu));
		godTypeList.Remove(typeof(GodGlowingGuardian));
		godTypeList.Remove(typeof(GodBinlor));
		godTypeList.Remove(typeof(GodTaurog));
		// With no gods left, no altars are placed at all.
		if(godTypeList.Count >= 1)
		{
			// The count is 2 plus one per Church_Conjunction preparation, capped at the number of
			// gods left. For example, one such preparation with 4 gods left gives min(3,4) = 3.
			int _num = 2;
			foreach(BuildingSlot b in InfoCarrier.GetInfoCarrier().Preparations)
			{
				if(b.GetType() == typeof(Church_Conjunction))
				{
					_num++;
				}
			}
			AddMultipleItemEvents(Mathf.Min(_num,godTypeList.Count), typeof(AltarSpawnEvent),new System.Object[]{new Chooser(godTypeList.ToArray(),false)});
		}
	}
}
