/*
 * Scripts the second dungeon tutorial through localized speech bubbles and guide glows.
 * messageCount moves from 0 to 1 on the first spawn, then up by one per enemy death until it
 * reaches 3. hitblob and pickup track the first GooBlob hit and the running total of attack,
 * health and mana pickups. Bubbles stored in tempPanel get a MaxTextWidth of 8, while those
 * created with no alignment are shown without it. The TutorialGoat01 from the spawn event is kept
 * in goat, and attacking it makes it pacifist with a click event this handler also takes.
 */
using UnityEngine;

public class Tutorial02Handler : GameEventHandler {
  /// <summary>
  /// Stage counter: 0 before any spawn, 1 after the intro, 2 after the first enemy death, 3 after
  /// the second; further deaths show nothing.
  /// </summary>
  private int messageCount;
  /// <summary>
  /// Starts at the default 0 and becomes 1 on the first attack on a GooBlob, so Sign016 shows once.
  /// </summary>
  private int hitblob;
  private int killCount;
  /// <summary>
  /// One shared counter for all three pickup kinds. Each pickup handler tests its own exact value,
  /// so a message shows only when a pickup of that kind is the one that brings the count to that
  /// value.
  /// </summary>
  private int pickup;
  /// <summary>
  /// Holds the last bubble whose text width was capped; each assignment replaces the previous
  /// reference.
  /// </summary>
  private SpeechBubblePanel tempPanel;

  /// <summary>
  /// Set when a TutorialGoat01 spawns and read when the goat is attacked or clicked; nothing here
  /// clears it.
  /// </summary>
  private EnemyBase goat;

  //-----------------------------------------------------------
  public Tutorial02Handler() : base(5) {
    typeList.Add(typeof(EnemySpawnEvent));
    typeList.Add(typeof(AttackEvent));
    typeList.Add(typeof(AttackPickupEvent));
    typeList.Add(typeof(HealthPickupEvent));
    typeList.Add(typeof(ManaPickupEvent));
    typeList.Add(typeof(RevealEvent));
    typeList.Add(typeof(EnemyDeathEvent));
    typeList.Add(typeof(LevelUpEvent));
    typeList.Add(typeof(MoveEvent));

    typeList.Add(typeof(Tutorial02GoatClickEvent));

    messageCount = 0;
  }
  //-----------------------------------------------------------
  public void killGlow(GridPos _glowPos) {
    // Same removal as in the first tutorial: at most one glow of either fog variant leaves the
    // cell per call, and the loop ends right after the pickup list changes.
    foreach (PickupBase item in GameManager.gridManager.CurrentGrid.GetPickupList(_glowPos.x, _glowPos.y)) {
      if (item.GetType() == typeof(GlowOverFogPickup) ||
          item.GetType() == typeof(GlowUnderFogPickup)) {
        GameManager.gridManager.CurrentGrid.RemovePickup(_glowPos.x, _glowPos.y, item);
        item.Kill();
        break;
      }
    }
  }

  //***********************************************************
  public /* override */ virtual void ProcessGameEvent(EnemySpawnEvent _event) {
    // Only the first spawn of any enemy shows Sign009 and queues glows at (1, 17) and (3, 6).
    if (messageCount == 0) {
      ++messageCount;
      tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign009"),
                                  null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.x,
                                               GameManager.player.GridPosY + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.y),
                                  SpeechBubbleAlign.right, SpeechBubbleType.game_event);
      // The width cap is set right after creation, as it is for every stored panel in this
      // handler.
      tempPanel.MaxTextWidth = 8f;

      // Add glows to direct user
      EventManager.AddEvent(new GlowSpawnEvent(_event.parentLevel, new GridPos(1, 17), false));
      EventManager.AddEvent(new GlowSpawnEvent(_event.parentLevel, new GridPos(3, 6), false));
    }

    if (_event.enemyType == typeof(TutorialGoat01)) {
        goat = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
    }
  }
  //***********************************************************
  public /* override */ virtual void ProcessGameEvent(AttackEvent _event) {
    // Fires once, on the first attack against an enemy whose exact type is GooBlob.
    if (hitblob == 0 && _event.enemy.GetType() == typeof(GooBlob)) {
      hitblob = 1;
      tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign016"),
                                  null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.x,
                                               GameManager.player.GridPosY + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.y),
                                  SpeechBubbleAlign.right, SpeechBubbleType.game_event);
      tempPanel.MaxTextWidth = 8f;
    }

    // Every attack on the goat shows Sign018_3a and calls AddEffectInstance again with a
    // PacifistEffect that carries a Tutorial02GoatClickEvent.
    if (_event.enemy.GetType() == typeof(TutorialGoat01)) {

        tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign018_3a"),
                                  null, ImageAlign.left, new Vector2(goat.GridPosX + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.x,
                                               goat.GridPosY + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.y),
                                  SpeechBubbleAlign.right, SpeechBubbleType.game_event);
        tempPanel.MaxTextWidth = 8f;
        goat.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(goat.Effects, new Tutorial02GoatClickEvent()));
    }
  }
  //***********************************************************
  public /* override */ virtual void ProcessGameEvent(AttackPickupEvent _event) {
    // Example: two attack pickups bring the count to 2 and show Sign012. An attack pickup followed
    // by a health pickup also reaches 2 but shows nothing, since the health handler waits for 4.
    ++pickup;
    if (pickup == 2) {
      tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign012"),
                              null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.x,
                                               GameManager.player.GridPosY + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.y),
                                  SpeechBubbleAlign.right, SpeechBubbleType.game_event);
      tempPanel.MaxTextWidth = 8f;
    }
  }
  //***********************************************************
  public /* override */ virtual void ProcessGameEvent(HealthPickupEvent _event) {
    ++pickup;
    // Sign015 shows only if a health pickup is the one that makes the shared count exactly 4.
    if (pickup == 4) {
      tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign015"),
                                  null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.x,
                                               GameManager.player.GridPosY + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.y),
                                  SpeechBubbleAlign.right, SpeechBubbleType.game_event);
      tempPanel.MaxTextWidth = 8f;
    }
  }
  //***********************************************************
  public /* override */ virtual void ProcessGameEvent(ManaPickupEvent _event) {
    ++pickup;
    // Sign018_2 likewise needs a mana pickup to bring the count to exactly 6; after that, no count
    // value matches again.
    if (pickup == 6) {
      tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign018_2"),
                                  null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.x,
                                               GameManager.player.GridPosY + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.y),
                                  SpeechBubbleAlign.right, SpeechBubbleType.game_event);
      tempPanel.MaxTextWidth = 8f;
    }
  }
  //***********************************************************
  public /* override */ virtual void ProcessGameEvent(RevealEvent _event) {
    // Looks up the revealed cell's enemy; the null test comes first, so GetType is only called on
    // a real enemy.
    if (_event.grid.GetEnemy(_event.xGridPos, _event.yGridPos) != null &&
        _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos).GetType() == typeof(TutorialGoat01)) {
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign018_3"),
                                  null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.x,
                                               GameManager.player.GridPosY + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
      // Queues a glow at (3, 3) unless (3, 4) is already revealed; there is no flag, so this runs
      // each time a goat cell is revealed.
      GridLevel gridLevel = GameManager.gridManager.CurrentGrid;
      if (!gridLevel.IsRevealed(3, 4)) {
        EventManager.AddEvent(new GlowSpawnEvent(gridLevel, new GridPos(3, 3), true));
      }
    }
  }
  //***********************************************************
  public /* override */ virtual void ProcessGameEvent(EnemyDeathEvent _event) {
    // The first death after the intro shows Sign010 and clears the glow at (1, 17), and the second
    // death shows Sign013. At stage 0 or 3, a death does nothing here.
    if (messageCount == 1) {
      ++messageCount;
      tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign010"),
                                  null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.x,
                                               GameManager.player.GridPosY + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.y),
                                  SpeechBubbleAlign.right, SpeechBubbleType.game_event);
      tempPanel.MaxTextWidth = 8f;
      killGlow(new GridPos(1, 17));
    } else if (messageCount == 2) {
      ++messageCount;
      tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign013"),
                                  null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.x,
                                               GameManager.player.GridPosY + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.y),
                                  SpeechBubbleAlign.right, SpeechBubbleType.game_event);
      tempPanel.MaxTextWidth = 8f;
    }
  }
  //***********************************************************
  public /* override */ virtual void ProcessGameEvent(LevelUpEvent _event) {
    // Runs on every level-up, with no stage check.
    tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign017"),
                                  null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.x,
                                               GameManager.player.GridPosY + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.y),
                                  SpeechBubbleAlign.right, SpeechBubbleType.game_event);
    tempPanel.MaxTextWidth = 8f;
  }
  //***********************************************************
  public /* override */ virtual void ProcessGameEvent(MoveEvent _event) {
    // Shows Sign018_4 on every move onto (3, 6), the cell of the second guide glow; no counter
    // limits how often it shows.
    if (_event.xGridPos == 3 && _event.yGridPos == 6) {
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign018_4"),
                                  null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.x,
                                               GameManager.player.GridPosY + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
    }
  }

  //***********************************************************
  public /* override */ virtual void ProcessGameEvent(Tutorial02GoatClickEvent _event) {
      // Shows the same text as the goat-attack bubble, anchored on the stored goat.
      tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign018_3a"),
                              null, ImageAlign.left, new Vector2(goat.GridPosX + 0.5f +
                                           GameManager.gridManager.CurrentGrid.transform.position.x,
                                           goat.GridPosY + 0.5f +
                                           GameManager.gridManager.CurrentGrid.transform.position.y),
                              SpeechBubbleAlign.right, SpeechBubbleType.game_event);
      tempPanel.MaxTextWidth = 8f;
  }
}
