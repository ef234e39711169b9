/*
 * Places auras around bosses and altars when a GenerateAurasEvent arrives, scanning every grid
 * cell once. When an AltarAuraPickupEvent arrives, it removes that aura from the current grid and
 * queues a PlayerPietyEvent worth 1.
 */
using UnityEngine;
using System.Collections.Generic;

public class AuraHandler : GameEventHandler
{
	public AuraHandler():base(25)
	{
		typeList.Add(typeof(GenerateAurasEvent));
		typeList.Add(typeof(AltarAuraPickupEvent));
	}
	
	public virtual void ProcessGameEvent(GenerateAurasEvent _event)
	{
		GridLevel grid = _event.grid;
		
		//Bosses
		for (int y = 0; y < grid.yBlocks; y++) 
		{
			for (int x = 0; x < grid.xBlocks; x++) 
			{
				if (grid.IsEnemy(x,y))
				{
					EnemyBase enemy = grid.GetEnemy(x,y);
					if (enemy.IsBoss)
					{
						// Covers the 3x3 block centred on the boss, including the boss's own cell,
						// clipped at the grid edges; a boss at (0,0) gets 4 auras.
						for (int a=-1; a<2; ++a)
						{
							for (int b=-1; b<2; ++b)
							{
								if (x+a >= 0 && y+b >= 0 && x+a < grid.xBlocks && y+b < grid.yBlocks)
								{
									BossAura aura = new BossAura();
									aura.PlaceInGrid(grid, x+a, y+b);
								}
							}
						}
					}
				}
				
				List<PickupBase> pickups = grid.GetPickupList(x,y);
				AltarInteraction altar = null;
				
				// If a cell holds several altars, the auras refer to the last one in the list.
				foreach (PickupBase p in pickups)
				{
					AltarInteraction temp = p as AltarInteraction;
					if (temp != null)
					{
						altar = temp;
					}
				}
				
				if (altar != null)
				{
					for (int a=-1; a<2; ++a)
					{
						for (int b=-1; b<2; ++b)
						{
							if (x+a >= 0 && y+b >= 0 && x+a < grid.xBlocks && y+b < grid.yBlocks)
							{
								// Skips the altar's own cell, so an interior altar gets 8 auras
								// and a corner altar 3.
								if (a != 0 || b != 0)
								{
									AltarAuraPickup aura = new AltarAuraPickup(altar);
									aura.PlaceInGrid(grid, x+a, y+b);
								}
							}
						}
					}
				}
			}
		}
	}
	
	public virtual void ProcessGameEvent(AltarAuraPickupEvent _event)
	{
		_event.item.Kill();
		GameManager.gridManager.CurrentGrid.RemovePickup(_event.item.gridX, _event.item.gridY, _event.item);
		EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, 1));
	}
}
