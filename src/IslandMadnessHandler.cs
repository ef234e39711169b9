/*
 * When an IslandGorgon dies, every IslandGorgonBoss found on any level in the grid stack has a
 * PhysicalResistEffect and a MagicResistEffect instance removed, and a cast-fail animation is
 * queued at its cell.
 */
using UnityEngine;

public class IslandMadnessHandler : GameEventHandler
{
	public IslandMadnessHandler() : base(5)
	{
		typeList.Add(typeof(EnemyDeathEvent));
    }

	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		//remove gorgon boss resists when a gorgon dies
		if (_event.enemy.GetType() == typeof(IslandGorgon))
		{
			// Scans every level in GridStack rather than only the current one, so a boss on
			// another level also loses its resists.
			foreach(GridLevel _grid in GameManager.gridManager.GridStack)
			{
				for (int _x = 0; _x < _grid.xBlocks; _x++)
				{
					for (int _y = 0; _y < _grid.yBlocks; _y++)
					{
						if(_grid.IsEnemy(_x, _y))
						{
							EnemyBase enemy = _grid.GetEnemy(_x, _y);
							if (enemy.GetType() == typeof(IslandGorgonBoss))
							{
								enemy.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(enemy.Effects, 10f, 100));
								enemy.Effects.RemoveEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(enemy.Effects, 10f, 100));
								EventManager.AddEvent( new AnimCastFailEvent(new GridPos(enemy.GridPosX, enemy.GridPosY), 0f));
							}
						}
					}
				}
			}
		}
	}
}
