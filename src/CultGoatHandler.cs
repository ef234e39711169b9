/*
 * When a SacrificeGoat dies, shows a result bubble at a fixed offset (1.5, 4.5) from the current
 * grid's position. Then, across every level in the grid stack, it replaces each Cultist with a
 * Shade of the same level at the same cell, using a quiet removal followed by a spawn.
 */
using UnityEngine;

public class CultGoatHandler : GameEventHandler {
	public CultGoatHandler() : base(5) {
		typeList.Add(typeof(EnemyDeathEvent));
	}
	
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		if (_event.enemy.GetType() == typeof(SacrificeGoat))
		{
            SpeechBubblePanel sbp = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("SubDungeonSign_CultGoat_Result"), null, ImageAlign.left, new Vector2(1.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 4.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.up, SpeechBubbleType.game_event);
			
			foreach (GridLevel level in GameManager.gridManager.GridStack)
			{
				for (int x = 0; x < level.xBlocks; x++)
				{
					for (int y = 0; y < level.yBlocks; y++)
					{
						if (level.IsEnemy(x, y))
						{
							EnemyBase enemy = level.GetEnemy(x, y);
							// Exact type match, so subclasses of Cultist are left alone.
							if (enemy.GetType() == typeof(Cultist))
							{
								EventManager.AddEvent(new EnemyQuietRemoveEvent(enemy));
								EventManager.AddEvent(new EnemySpawnEvent(typeof(Shade), enemy.Level, enemy.ParentLevel, new GridPos(enemy.GridPosX, enemy.GridPosY)));
							}
						}
					}
				}
			}

		}
	}
}
