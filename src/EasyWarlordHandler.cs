/*
 * Gives DeathProtectionEffect to enemies on every grid in the grid stack after each player
 * level-up and each change of level number. Subclasses of PlantBase are skipped, and so are
 * enemies that already have the effect.
 */
using UnityEngine;

public class EasyWarlordHandler : GameEventHandler {
  public EasyWarlordHandler() : base(10) {
    typeList.Add(typeof(LevelUpEvent));
    typeList.Add(typeof(ChangeLevelNumberEvent));
  }

  private void ApplyProtection() {
    foreach (GridLevel grid in GameManager.gridManager.GridStack) {
      for (int x = 0; x < grid.xBlocks; x++) {
        for (int y = 0; y < grid.yBlocks; y++) {
          EnemyBase enemy = grid.GetEnemy(x, y);
          if (enemy != null) {
            // IsSubclassOf is false for PlantBase itself, so only derived plant types are
            // excluded. The CheckEffect test keeps a second copy of the effect from being added.
            if (!enemy.GetType().IsSubclassOf(typeof(PlantBase)) &&
                !enemy.Effects.CheckEffect(typeof(DeathProtectionEffect))) {
              enemy.Effects.AddEffect(typeof(DeathProtectionEffect));
            }
          }
        }
      }
    }
  }

  public virtual void ProcessGameEvent(LevelUpEvent _event) {
    ApplyProtection();
  }

  public virtual void ProcessGameEvent(ChangeLevelNumberEvent _event) {
    ApplyProtection();
  }
}
