/*
 * Handles the two item stages of dungeon building. On generation, the root builder first lets each
 * preparation slot add pickups. Then, when glyph weighting is on, one glyph spawn is moved to a
 * random clear cell of low placement level, and after that shops are placed. On placement, pickups
 * are placed first and then, for the root builder only, each preparation slot applies its
 * post-placement effect.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BaseItemGenerationHandler : GameEventHandler
{
	public BaseItemGenerationHandler() : base(1)
	{
		this.typeList.Add(typeof(ItemGenerationEvent));
		this.typeList.Add(typeof(ItemPlacementEvent));
	}

	public virtual void ProcessGameEvent(ItemGenerationEvent _event)
	{
		DungeonBuilderBase parentBuilder = _event.parentBuilder;
		if (parentBuilder.IsRoot)
		{
			foreach (BuildingSlot buildingSlot in InfoCarrier.GetInfoCarrier().Preparations)
			{
				buildingSlot.PickupGeneration(parentBuilder);
			}
		}
		if (_event.parentBuilder.GlyphWeighting)
		{
			List<ItemSpawnEvent> glyphSpawnEvents = new List<ItemSpawnEvent>();
			foreach (SpawnPickupEventBase spawnPickupEventBase in parentBuilder.ItemList)
			{
				// Exact type match, so events of ItemSpawnEvent subclasses are skipped;
				// IsSubclassOf below also leaves out a plain GlyphItem.
				if (spawnPickupEventBase.GetType() == typeof(ItemSpawnEvent))
				{
					ItemSpawnEvent itemSpawnEvent = (ItemSpawnEvent)spawnPickupEventBase;
					if (itemSpawnEvent.item.GetType().IsSubclassOf(typeof(GlyphItem)))
					{
						glyphSpawnEvents.Add(itemSpawnEvent);
					}
				}
			}
			ItemSpawnEvent movedGlyphEvent = null;
			List<Type> glyphPriority = new List<Type>();
			glyphPriority.Add(typeof(SummonGlyph));
			glyphPriority.Add(typeof(SwapGlyph));
			glyphPriority.Add(typeof(WallBlastGlyph));
			glyphPriority.Add(typeof(KnockBackGlyph));
			glyphPriority.Add(typeof(FireballGlyph));
			// Types are tried in this order and only the first one found among the glyph spawns is
			// moved; a second spawn of that same type stays where it was.
			foreach (Type glyphType in glyphPriority)
			{
				using (List<ItemSpawnEvent>.Enumerator enumerator = glyphSpawnEvents.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ItemSpawnEvent glyphSpawnEvent = enumerator.Current;
						if (glyphSpawnEvent.item.GetType() == glyphType)
						{
							movedGlyphEvent = glyphSpawnEvent;
							int num = Mathf.FloorToInt(parentBuilder.EnemyLowerBound * ((float)parentBuilder.MaxDistance / (float)parentBuilder.BossLevel) * 1f - parentBuilder.EnemyLowerBound * ((float)parentBuilder.MaxDistance / (float)parentBuilder.BossLevel));
							num++;
							GridPos randomClearGridPos;
							// Draws random clear cells until one has PlacementLevel at most num
							// plus half of MaxDistance times EnemyUpperBound; for example, num 1,
							// MaxDistance 20 and EnemyUpperBound 0.5 give a limit of 6.
							for (randomClearGridPos = parentBuilder.MyGrid.GetRandomClearGridPos(); parentBuilder.MyGrid.terrain[randomClearGridPos.x, randomClearGridPos.y].PlacementLevel > (float)num + (float)parentBuilder.MaxDistance * parentBuilder.EnemyUpperBound / 2f; randomClearGridPos = parentBuilder.MyGrid.GetRandomClearGridPos())
							{
							}
							movedGlyphEvent.gridX = randomClearGridPos.x;
							movedGlyphEvent.gridY = randomClearGridPos.y;
							break;
						}
					}
				}
				if (movedGlyphEvent != null)
				{
					break;
				}
			}
		}
		// Runs whether or not glyph weighting is on, so shops are placed after any glyph
		// relocation.
		_event.parentBuilder.PlaceShops();
	}

	public virtual void ProcessGameEvent(ItemPlacementEvent _event)
	{
		_event.parentBuilder.PlacePickups();
		DungeonBuilderBase parentBuilder = _event.parentBuilder;
		if (parentBuilder.IsRoot)
		{
			foreach (BuildingSlot buildingSlot in InfoCarrier.GetInfoCarrier().Preparations)
			{
				buildingSlot.PostPlacementEffect(parentBuilder);
			}
		}
	}
}
