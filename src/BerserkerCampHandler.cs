/*
 * On each player level-up, checks every cell of the grid passed to the constructor for an enemy
 * whose level has fallen below the player's. A BerserkerEnemy is quietly removed and a new one is
 * spawned in the same cell at the player's level. A FrozenZombie is replaced by a wall. Both
 * changes go through queued events, and the animation is queued only when this grid is the one
 * currently shown.
 */
using UnityEngine;

public class BerserkerCampHandler : GameEventHandler {
  private GridLevel mainGrid;

  public BerserkerCampHandler(GridLevel _mainGrid) : base(10) {
    mainGrid = _mainGrid;
    typeList.Add(typeof(LevelUpEvent));
  }

  public virtual void ProcessGameEvent(LevelUpEvent _event) {
    for (int x = 0; x < mainGrid.xBlocks; x++) {
      for (int y = 0; y < mainGrid.yBlocks; y++) {
        EnemyBase enemy = mainGrid.GetEnemy(x, y);
        if (enemy == null) {
          continue;
        }
        // Skips enemies at or above the player's level, so for example a level 4 enemy is left
        // alone when the player reaches 4 but is replaced when the player reaches 5.
        if (enemy.Level >= GameManager.player.Level) {
          continue;
        }

        // Exact type comparison, so subclasses of BerserkerEnemy or FrozenZombie are not matched.
        if (enemy.GetType() == typeof(BerserkerEnemy)) {
          EventManager.AddEvent(new EnemyQuietRemoveEvent(enemy));
          EventManager.AddEvent(new EnemySpawnEvent(typeof(BerserkerEnemy), GameManager.player.Level, mainGrid, new GridPos(enemy.GridPosX, enemy.GridPosY), null));
          if (mainGrid == GameManager.gridManager.CurrentGrid) {
            EventManager.AddEvent(new AnimMightLoadEvent(new GridPos(enemy.GridPosX, enemy.GridPosY), 0.01f));
          }
        }

        if (enemy.GetType() == typeof(FrozenZombie)) {
          EventManager.AddEvent(new EnemyQuietRemoveEvent(enemy));
          EventManager.AddEvent(new WallAddEvent(mainGrid, new GridPos(enemy.GridPosX, enemy.GridPosY)));
          if (mainGrid == GameManager.gridManager.CurrentGrid) {
            EventManager.AddEvent(new AnimFreezeEvent(new GridPos(enemy.GridPosX, enemy.GridPosY), 0.01f));
          }
        }
      }
    }
  }

}
