/*
 * Escalates MeatMan enemies as the player kills in the main dungeon. A kill counter on the handler
 * makes the 10th such death add PoisonStrikeEffect, and the 20th add CorrosiveEffect, to every
 * MeatMan then on the dying enemy's level. Each time, a warning bubble appears at the dying
 * enemy's tile.
 */
using UnityEngine;

public class SlimePitHandler : GameEventHandler
{
    /// <summary>
    /// Counts deaths on main-dungeon levels so far. It keeps rising past 20, so each threshold
    /// fires only once per handler.
    /// </summary>
    int killNum = 0;

    public SlimePitHandler()
        : base((int)GameEventPriority.event_priority_high)
    {
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Deaths outside the main dungeon are not counted at all.
        if( _event.enemy.ParentLevel.IsMainDungeon )
        {
            // trigger a little effect
            killNum++;

            // Exact equality, so the effect fires on the 10th kill alone; the 9th and 11th do
            // nothing here.
            if( killNum == 10 )
            {
                // give a warning
                for (int xPos = 0; xPos < _event.enemy.ParentLevel.xBlocks; xPos++)
                {
                    for (int yPos = 0; yPos < _event.enemy.ParentLevel.yBlocks; yPos++)
                    {
                        // Scans every tile of the dying enemy's level; tiles with no enemy return
                        // null and are skipped.
                        EnemyBase enemy = _event.enemy.ParentLevel.GetEnemy( xPos, yPos );
                        if( enemy == null )
                        {
                            continue;
                        }
                        // Exact type match, so subclasses of MeatMan are not affected.
                        if( enemy.GetType() == typeof(MeatMan) )
                        {
                            enemy.Effects.AddEffect( typeof(PoisonStrikeEffect) );
                        }
                    }
                }

                // Placed at the dying enemy's tile centre in world space, as grid coordinates plus
                // 0.5 shifted by the current grid's transform, with no portrait and the game_event
                // bubble type.
                SpeechBubblePanel.CreateNew( TextManager.getTextManager().GetText("DungeonSign_SlimePit_01"), (SpriteBase)null, ImageAlign.left, new Vector2( _event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y ), SpeechBubbleAlign.none, SpeechBubbleType.game_event );
            }
            
            // trigger a little more effect
            if( killNum == 20 )
            {
                // give a warning
                for (int xPos = 0; xPos < _event.enemy.ParentLevel.xBlocks; xPos++)
                {
                    for (int yPos = 0; yPos < _event.enemy.ParentLevel.yBlocks; yPos++)
                    {
                        EnemyBase enemy = _event.enemy.ParentLevel.GetEnemy( xPos, yPos );
                        if( enemy == null )
                        {
                            continue;
                        }
                        if( enemy.GetType() == typeof(MeatMan) )
                        {
                            enemy.Effects.AddEffect( typeof(CorrosiveEffect) );
                        }
                    }
                }


                // Same placement as the first warning, with the second text.
                SpeechBubblePanel.CreateNew( TextManager.getTextManager().GetText("DungeonSign_SlimePit_02"), (SpriteBase)null, ImageAlign.left, new Vector2( _event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y ), SpeechBubbleAlign.none, SpeechBubbleType.game_event );
            }
        }
    }
}
