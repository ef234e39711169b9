/*
 * Scripts the monk encounter in the main dungeon. The handler remembers the EasyMonkBoss that
 * spawns on a main dungeon grid. When the player's melee or spell damage leaves that boss below
 * half health, a speech bubble appears and the boss is quietly removed. When stairs spawn on the
 * root dungeon's grid, the stairs pickup is moved onto the boss's cell. Taking stairs deletes the
 * stairs pickup at their destination and shows a trapped message. Moving the stairs reads the
 * boss's position, so it expects the boss spawn to have been handled first.
 */
using UnityEngine;

public class EasyMonkHandler : GameEventHandler {
  bool triggered;
  /// <summary>
  /// Compared by reference with the damaged enemy, so only the boss from a main dungeon spawn
  /// reacts.
  /// </summary>
  EnemyBase boss;
  GridPos stairPos;

  public EasyMonkHandler() : base(5) {
    typeList.Add(typeof(DungeonStairsSpawnEvent));
    typeList.Add(typeof(DungeonStairsEvent));
    typeList.Add(typeof(EnemySpawnEvent));
    typeList.Add(typeof(PlayerDealMeleeDamageEvent));
    typeList.Add(typeof(PlayerDealSpellDamageEvent));
  }

  public virtual void BossReact(EnemyBase _boss) {
    // Strictly below half. With HealthMax 100, the boss retreats at 49 health but not at 50.
    if (_boss.Health < _boss.HealthMax / 2) {
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyMonk_Retreat"), null, ImageAlign.left, new Vector2 (_boss.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _boss.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
      EventManager.AddEvent(new EnemyQuietRemoveEvent(_boss));
    }
  }

  public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event) {
    if (_event.enemy == boss) {
      BossReact(_event.enemy);
    }
  }

  public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event) {
    if (_event.enemy == boss) {
      BossReact(_event.enemy);
    }
  }

  public virtual void ProcessGameEvent(DungeonStairsSpawnEvent _event) {
    if (_event.parentLevel == GameManager.gridManager.RootDungeon.MyGrid) {
      DungeonStairsInteraction stairs = null;
      // If a cell holds several stairs pickups, the last one found is the one moved.
      foreach (PickupBase pickup in GameManager.gridManager.CurrentGrid.GetPickupList(_event.gridX, _event.gridY)) {
        if (pickup is DungeonStairsInteraction) {
          stairs = (DungeonStairsInteraction) pickup;
        }
      }

      if (stairs != null) {
        GameManager.gridManager.CurrentGrid.RemovePickup(_event.gridX, _event.gridY, stairs);
        // The stairs are placed on the boss's current cell on the current grid.
        GameManager.gridManager.CurrentGrid.PlacePickup(boss.GridPosX, boss.GridPosY, stairs);
      }
    }
  }

  public virtual void ProcessGameEvent(EnemySpawnEvent _event) {
    if (_event.enemyType == typeof(EasyMonkBoss) && _event.parentLevel.IsMainDungeon) {
      boss = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
    }
  }

  public virtual void ProcessGameEvent(DungeonStairsEvent _event) {
    DungeonStairsInteraction stairs = null;
    // The destination cell is looked up on the current grid, and any stairs found there are killed
    // and removed.
    foreach (PickupBase pickup in GameManager.gridManager.CurrentGrid.GetPickupList(_event.stairs.destPos.x, _event.stairs.destPos.y)) {
      if (pickup is DungeonStairsInteraction) {
        stairs = (DungeonStairsInteraction) pickup;
      }
    }

    if (stairs != null) {
      stairs.Kill();
      GameManager.gridManager.CurrentGrid.RemovePickup(_event.stairs.destPos.x, _event.stairs.destPos.y, stairs);
    }

    SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("Quest_EasyMonk_Trapped"), null, ImageAlign.left, new Vector2 (_event.stairs.destPos.x + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.stairs.destPos.y + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
  }
}
