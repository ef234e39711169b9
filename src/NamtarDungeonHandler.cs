/*
 * Runs the Namtar dungeon's boss chain. NamtarBoss1 turns into NamtarBoss2 on death, and each
 * death of bosses 2 to 5 drops a NamtarBodyItem. Spawns of bosses 3 to 5, and of boss 6 outside
 * the main dungeon, record their level in bossGrids. Stairs into any recorded level bounce the
 * player back unless a body item is carried; the first entry with one only warns, and later
 * entries destroy the arrival pickup and consume one item. Defeating bosses 3 to 5 permanently
 * lowers the player's maximum health, maximum mana and base damage.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class NamtarDungeonHandler : GameEventHandler {

    /// <summary>
    /// Levels where bosses 3 to 6 spawned. A level can appear more than once, which Contains
    /// ignores.
    /// </summary>
    List<GridLevel> bossGrids;
    /// <summary>
    /// Set on the first entry made with a body item. It is shared by all boss levels, so only one
    /// warning is ever given.
    /// </summary>
    bool warned;
    public NamtarDungeonHandler()
        : base(5)
    {
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(DungeonStairsEvent));
        typeList.Add(typeof(EnemySpawnEvent));
        bossGrids = new List<GridLevel>();
        warned = false;
    }
    /// <summary>
    /// Each check uses the exact runtime type, so subclasses of these bosses match none of them.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy.GetType() == typeof(NamtarBoss1))
        {
            // Boss1's death spawns a level 10 Boss2 on the same tile with a level-up animation,
            // then creates two bubbles in this order.
            EventManager.AddEvent(new EnemySpawnEvent(typeof(NamtarBoss2), 10, _event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), null));
            EventManager.AddEvent(new AnimLevelUpEvent(_event.enemy.GridPosX, _event.enemy.GridPosY, .01f));

            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_NamtarBoss2_pt2"), null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + .5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + .5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_NamtarBoss2"), null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + .5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + .5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);

        }
        if (_event.enemy.GetType() == typeof(NamtarBoss2))
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("EnemyBossSpeech_NamtarBoss2_pt3"), null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + .5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + .5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
            // Boss2 drops a body item where it fell.
            EventManager.AddEvent(new ItemSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), new NamtarBodyItem()));
        }
        if (_event.enemy.GetType() == typeof(NamtarBoss3))
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_NamtarDungeon_Under01"), null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + .5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + .5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
            EventManager.AddEvent(new ItemSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), new NamtarBodyItem()));
            // Permanent cost of 10 max health, floored at 1, with current health clamped down to
            // it. For example, HealthMax 8 becomes 1 and Health 5 becomes 1. Mana gets the same
            // treatment with 2 points, and BaseDamage loses 5 with no floor.
            GameManager.player.HealthMax -= 10;
            if (GameManager.player.HealthMax < 1)
                GameManager.player.HealthMax = 1;
            if (GameManager.player.Health > GameManager.player.HealthMax)
            {
                GameManager.player.Health = GameManager.player.HealthMax;
            }
            // Refreshes the mini health bar after the health change.
            GameManager.player.SetMiniHealthBar();
            GameManager.player.ManaMax -= 2;
            if (GameManager.player.ManaMax < 1)
                GameManager.player.ManaMax = 1;
            if (GameManager.player.Mana > GameManager.player.ManaMax)
            {
                GameManager.player.Mana = GameManager.player.ManaMax;
            }
            GameManager.player.BaseDamage -= 5;
        }
        if (_event.enemy.GetType() == typeof(NamtarBoss4))
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_NamtarDungeon_Under02"), null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + .5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + .5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
            EventManager.AddEvent(new ItemSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), new NamtarBodyItem()));
            GameManager.player.HealthMax -= 10;
            if (GameManager.player.HealthMax < 1)
                GameManager.player.HealthMax = 1;
            if (GameManager.player.Health > GameManager.player.HealthMax)
            {
                GameManager.player.Health = GameManager.player.HealthMax;
            }
            GameManager.player.SetMiniHealthBar();
            GameManager.player.ManaMax -= 2;
            if (GameManager.player.ManaMax < 1)
                GameManager.player.ManaMax = 1;
            if (GameManager.player.Mana > GameManager.player.ManaMax)
            {
                GameManager.player.Mana = GameManager.player.ManaMax;
            }
            GameManager.player.BaseDamage -= 5;
            // Boss4 also strips the player's physical and magic resist effects.
            GameManager.player.Effects.RemoveEffect(typeof(PhysicalResistEffect));
            GameManager.player.Effects.RemoveEffect(typeof(MagicResistEffect));
        }
        if (_event.enemy.GetType() == typeof(NamtarBoss5))
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_NamtarDungeon_Under03"), null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + .5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + .5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
            EventManager.AddEvent(new ItemSpawnEvent(_event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), new NamtarBodyItem()));
            GameManager.player.HealthMax -= 10;
            if (GameManager.player.HealthMax < 1)
                GameManager.player.HealthMax = 1;
            if (GameManager.player.Health > GameManager.player.HealthMax)
            {
                GameManager.player.Health = GameManager.player.HealthMax;
            }
            GameManager.player.SetMiniHealthBar();
            GameManager.player.ManaMax -= 2;
            if (GameManager.player.ManaMax < 1)
                GameManager.player.ManaMax = 1;
            if (GameManager.player.Mana > GameManager.player.ManaMax)
            {
                GameManager.player.Mana = GameManager.player.ManaMax;
            }
            GameManager.player.BaseDamage -= 5;
            // Boss5 also queues ten corrosion and ten weaken events, alternating.
            for (int i = 0; i < 10; ++i)
            {
                EventManager.AddEvent(new PlayerCorrosionEvent(GameManager.player, null));
                EventManager.AddEvent(new PlayerWeakenEvent(GameManager.player));
            }
        }
        // Boss6 only speaks and drops no body item.
        if (_event.enemy.GetType() == typeof(NamtarBoss6))
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_NamtarDungeon_Under04"), null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + .5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + .5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
        }
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        // Boss6 in the main dungeon is removed right after it spawns, so it remains only in other
        // levels, and those are recorded.
        if (_event.enemyType == typeof(NamtarBoss6))
        {
            if (_event.parentLevel.IsMainDungeon)
            {
                EnemyBase eb = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
                EventManager.AddEvent(new EnemyQuietRemoveEvent(eb));
            }
            else
            {
                bossGrids.Add(_event.parentLevel);
            }
        }
        // Bosses 3 to 5 record their level wherever they spawn, main dungeon included.
        if (_event.enemyType == typeof(NamtarBoss3) || _event.enemyType == typeof(NamtarBoss4) || _event.enemyType == typeof(NamtarBoss5))
        {
          
            bossGrids.Add(_event.parentLevel);
        }
    }
    public virtual void ProcessGameEvent(DungeonStairsEvent _event)
    {
        // At most one of the two branches runs, since the first does not change the inventory.
        if (bossGrids.Contains(_event.stairs.destination) && !GameManager.player.Inventory.HasItemType(typeof(NamtarBodyItem)))
        {
            // Bounce back: restores the stairs' own level as current and points every queued
            // MoveEvent at the stairs tile, so the player ends up standing on the stairs.
            GameManager.gridManager.SetCurrentGrid(_event.stairs.ParentLevel);
            List<GameEvent> unprocEvents = EventManager.GetUnProcessessedEventsByType(typeof(MoveEvent));
            foreach (GameEvent ge in unprocEvents)
            {
                MoveEvent me = (MoveEvent)ge;
                me.xGridPos = _event.stairs.gridX;
                me.yGridPos = _event.stairs.gridY;

            }
            // The message differs for stairs in the main dungeon and stairs elsewhere.
            if (_event.stairs.ParentLevel.IsMainDungeon)
            {
                SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_NamtarDungeon_Forbidden01"), null, ImageAlign.left, new Vector2(_event.stairs.gridX + .5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.stairs.gridY + .5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
            }
            else
            {
               
                SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_NamtarDungeon_Forbidden02"), null, ImageAlign.left, new Vector2(_event.stairs.gridX + .5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.stairs.gridY + .5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
            }
        }
        if (bossGrids.Contains(_event.stairs.destination) && GameManager.player.Inventory.HasItemType(typeof(NamtarBodyItem)))
        {
            if (!warned)
            {
                warned = true;
                // The first entry with a body item is bounced the same way but only warns, and it
                // keeps the item.
                GameManager.gridManager.SetCurrentGrid(_event.stairs.ParentLevel);
                List<GameEvent> unprocEvents = EventManager.GetUnProcessessedEventsByType(typeof(MoveEvent));
                foreach (GameEvent ge in unprocEvents)
                {
                    MoveEvent me = (MoveEvent)ge;
                    me.xGridPos = _event.stairs.gridX;
                    me.yGridPos = _event.stairs.gridY;

                }

                SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_NamtarDungeon_Warning"), null, ImageAlign.left, new Vector2(_event.stairs.gridX + .5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.stairs.gridY + .5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
            }
            else
            {
                // Later entries take the first pickup on the arrival tile, destroy it and remove
                // it from the destination, then consume one body item; the travel itself is left
                // to go ahead. This requires at least one pickup on that tile.
                PickupBase stairs = _event.stairs.destination.GetPickupList(_event.stairs.destPos.x, _event.stairs.destPos.y)[0];
                stairs.Kill();
                _event.stairs.destination.RemovePickup(_event.stairs.destPos.x, _event.stairs.destPos.y, stairs);
                GameManager.player.Inventory.RemoveItem(GameManager.player.Inventory.GetItemByType(typeof(NamtarBodyItem)));
                
            }
        }
    }
}
