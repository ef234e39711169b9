/*
 * Revealing a grid cell that holds an enemy queues a talk check for that cell. The check shows a
 * boss's speech bubble only once, and only when the revealed grid is the current one. It then
 * marks the boss as having spoken and, if the boss is flagged for the codex, queues a codex entry
 * keyed by its runtime type name.
 */
using UnityEngine;

// include in effect holder
public class EnemyBossHandler : GameEventHandler {
    public EnemyBossHandler() : base(2) {
        typeList.Add(typeof(RevealEvent));
        typeList.Add(typeof(EnemyCheckTalkEvent));
    }

    public virtual void ProcessGameEvent(RevealEvent _event) {
        if (_event.grid.IsEnemy(_event.xGridPos, _event.yGridPos)) {
            EventManager.AddEvent(new EnemyCheckTalkEvent(_event.grid, _event.xGridPos, _event.yGridPos));
        }
    }

    public virtual void ProcessGameEvent(EnemyCheckTalkEvent _event) {
        // A reveal on a grid that is not current shows nothing and leaves HasSpoken false, so a
        // later check on the current grid can still speak.
        if (_event.grid.IsEnemy(_event.xGridPos, _event.yGridPos) && _event.grid == GameManager.gridManager.CurrentGrid) {
            // The "as" cast yields null for ordinary enemies, which the null test below skips.
            var _enemy = _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos) as EnemyBoss;
            if (_enemy != null && !_enemy.HasSpoken) {
                // Adding 0.5 centres the bubble on the cell, and the grid transform offset
                // converts grid coordinates to world space.
                SpeechBubblePanel.CreateNew(_enemy.Speech, _enemy.GetSprite(1f, 1f), 
					ImageAlign.left, 
					new Vector2(_enemy.GridPosX+0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 
					_enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), 
					SpeechBubbleAlign.none, SpeechBubbleType.speech);
                _enemy.HasSpoken = true;

                // if this boss should appear in the bestiary, add its entry
				if (_enemy.ShowCodex) {
					EventManager.AddEvent(new CodexAddBossEntryEvent(_enemy.GetType().ToString()));
				}
            }
        }
    }
}
