/*
 * Scripts a staged blood mage encounter. When the first EasyBloodMageBoss spawns, it is quietly
 * removed and a level 2 EasyBloodMageVillager is spawned in its cell. The player then loses the
 * BloodPowerGlyph and both blood effects. Each villager death moves villagerCount forward. The
 * first death gives back the glyph and spawns a level 5 villager. The second adds a SanguineEffect
 * and spawns a level 8 villager. The third grants BloodMagePowerHungryEffect, registers a
 * BloodmageManaPotionHandler and spawns the boss at level 10. Revealing a villager's cell shows
 * its speech line.
 */
using UnityEngine;

public class EasyBloodMageHandler : GameEventHandler {

  /// <summary>
  /// Makes the swap happen only once, so the level 10 boss spawned after the third villager death
  /// is not replaced again.
  /// </summary>
  bool bossRemoved;
  EnemyBase heldBoss;
  /// <summary>
  /// Counts only EasyBloodMageVillager deaths; counts above 3 match no branch and do nothing.
  /// </summary>
  int villagerCount;

  public EasyBloodMageHandler() : base(5) {
    typeList.Add(typeof(RevealEvent));
    typeList.Add(typeof(EnemySpawnEvent));
    typeList.Add(typeof(EnemyDeathEvent));

  }

  public virtual void ProcessGameEvent(RevealEvent _event) {
    // Null is checked first because an empty revealed cell has no enemy to test the type of.
    if (_event.grid.GetEnemy(_event.xGridPos, _event.yGridPos) != null &&
        _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos).GetType() == typeof(EasyBloodMageVillager)) {
          string speechText = TextManager.getTextManager().GetText("EnemyBossSpeech_EasyBloodMageVillager");
          SpeechBubblePanel speechBubble = SpeechBubblePanel.CreateNew(speechText, null, ImageAlign.left, new Vector2 (_event.xGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.yGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
    }
  }

  public virtual void ProcessGameEvent(EnemySpawnEvent _event) {
    if (_event.enemyType == typeof(EasyBloodMageBoss) && !bossRemoved) {
      bossRemoved = true;
      heldBoss = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
      EventManager.AddEvent(new EnemyQuietRemoveEvent(heldBoss));
      // The replacement villager is spawned in the boss's cell on the boss's grid, while later
      // villagers appear on random clear cells of the current grid.
      EventManager.AddEvent(new EnemySpawnEvent(typeof(EasyBloodMageVillager), 2, _event.parentLevel, new GridPos(_event.gridX, _event.gridY), null));
      _event.parentLevel.PartiallyRevealGrid(_event.gridX, _event.gridY);
      _event.parentLevel.PartiallyConcealGrid(_event.gridX, _event.gridY);

      // The glyph and the two effects are taken away here; they are handed back one at a time, one
      // for each villager death.
      EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, GameManager.player.Inventory.GetItemByType(typeof(BloodPowerGlyph))));
      GameManager.player.Effects.RemoveEffect(typeof(SanguineEffect));
      GameManager.player.Effects.RemoveEffect(typeof(BloodMagePowerHungryEffect));
    }
  }

  public virtual void ProcessGameEvent(EnemyDeathEvent _event) {
    if (_event.enemy.GetType() == typeof(EasyBloodMageVillager)) {
      villagerCount++;
      if (villagerCount == 1) {
        string speechText = TextManager.getTextManager().GetText("DungeonSign_EasyBloodMage_01");
        SpeechBubblePanel speechBubble = SpeechBubblePanel.CreateNew(speechText, null, ImageAlign.left, new Vector2 (GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
        // Each speech bubble in this handler is registered as a popup panel right after it is
        // created.
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(speechBubble));

        EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new BloodPowerGlyph()));
        // The next villager goes to a random clear cell of the grid being shown, and that cell is
        // then partially revealed and concealed.
        GridPos spawnPos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
        EventManager.AddEvent(new EnemySpawnEvent(typeof(EasyBloodMageVillager), 5, GameManager.gridManager.CurrentGrid, spawnPos, null));
        GameManager.gridManager.CurrentGrid.PartiallyRevealGrid(spawnPos.x, spawnPos.y);
        GameManager.gridManager.CurrentGrid.PartiallyConcealGrid(spawnPos.x, spawnPos.y);
      }
      if (villagerCount == 2) {
        string speechText = TextManager.getTextManager().GetText("DungeonSign_EasyBloodMage_02");
        SpeechBubblePanel speechBubble = SpeechBubblePanel.CreateNew(speechText, null, ImageAlign.left, new Vector2 (GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(speechBubble));

        GameManager.player.Effects.AddEffectInstance(typeof(SanguineEffect), new SanguineEffect(GameManager.player.Effects, 0.2f));
        GridPos spawnPos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
        EventManager.AddEvent(new EnemySpawnEvent(typeof(EasyBloodMageVillager), 8, GameManager.gridManager.CurrentGrid, spawnPos, null));
        GameManager.gridManager.CurrentGrid.PartiallyRevealGrid(spawnPos.x, spawnPos.y);
        GameManager.gridManager.CurrentGrid.PartiallyConcealGrid(spawnPos.x, spawnPos.y);
      }
      if (villagerCount == 3) {
        string speechText = TextManager.getTextManager().GetText("DungeonSign_EasyBloodMage_03");
        SpeechBubblePanel speechBubble = SpeechBubblePanel.CreateNew(speechText, null, ImageAlign.left, new Vector2 (GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(speechBubble));

        GameManager.player.Effects.AddEffect(typeof(BloodMagePowerHungryEffect));
        // A new BloodmageManaPotionHandler is added to the EventManager at this point, so it only
        // starts receiving events after the third villager death.
        EventManager.AddHandler(new BloodmageManaPotionHandler());

        GridPos spawnPos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
        // Spawns the boss at level 10. The two lines after this one remove the first entry from
        // the EnemySpawnHandler boss list and from the ScoreHandler score data boss list.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(EasyBloodMageBoss), 10, GameManager.gridManager.CurrentGrid, spawnPos, null));
        ((EnemySpawnHandler) EventManager.GetHandlerByType(typeof(EnemySpawnHandler))).bossList.RemoveAt(0);
        ((ScoreHandler) EventManager.GetHandlerByType(typeof(ScoreHandler))).scoreData.bossList.RemoveAt(0);

        GameManager.gridManager.CurrentGrid.PartiallyRevealGrid(spawnPos.x, spawnPos.y);
        GameManager.gridManager.CurrentGrid.PartiallyConcealGrid(spawnPos.x, spawnPos.y);
      }
    }
  }

}
