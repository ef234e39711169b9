/*
 * Scripts the first dungeon tutorial through localized speech bubbles, guide glows and effect
 * changes, all fired by game events. The integer messageCount steps forward through fixed stages,
 * so most messages show once and in order. The stages are the first enemy spawn, the reveal of a
 * cell holding an enemy, the first enemy death, and a move onto cell (11, 9). The handler keeps
 * the MeatMan and TutorialGoat01 that spawn and turns a Pacifist effect on and off for each; the
 * effect carries a click event that this handler also takes. Glows are queued with GlowSpawnEvent
 * and removed directly from the current grid by killGlow.
 */
using UnityEngine;

public class Tutorial01Handler : GameEventHandler {
  /// <summary>
  /// Tutorial stage counter: 0 before the first spawn, 1 after the intro, 2 after the enemy reveal,
  /// 3 after the first kill, and 4 after the (11, 9) move. A MeatMan death also adds one at any
  /// stage.
  /// </summary>
  private int messageCount;
  /// <summary>
  /// Stays 0 until the first MeatMan message, then stays 1. AttackEvent and the MeatMan click both
  /// read and set it, so whichever comes first shows Sign005 and every later one shows Sign005_2.
  /// </summary>
  private int beatMeat;
  /// <summary>
  /// Set when a MeatMan spawns, and cleared on level-up after its Pacifist effect is removed.
  /// </summary>
  private EnemyBase meatman;
  /// <summary>
  /// Set when a TutorialGoat01 spawns, and cleared by the Tutorial01Event handler, so that
  /// handler's message shows only once.
  /// </summary>
  private EnemyBase goat;
  //-----------------------------------------------------------
  public Tutorial01Handler() : base(5) {
    typeList.Add(typeof(EnemySpawnEvent));
    typeList.Add(typeof(AttackEvent));
    typeList.Add(typeof(RevealEvent));
    typeList.Add(typeof(MoveEvent));
    typeList.Add(typeof(EnemyDeathEvent));
    typeList.Add(typeof(PlayerDeathEvent));
    typeList.Add(typeof(LevelUpEvent));

    typeList.Add(typeof(Tutorial01Event));
    typeList.Add(typeof(Tutorial01MeatManClickEvent));
    typeList.Add(typeof(Tutorial01GoatClickEvent));

    messageCount = 0;
    beatMeat = 0;
  }
  //-----------------------------------------------------------
  public void killGlow(GridPos _glowPos) {
    // Removes and kills at most one glow pickup (either fog variant) at the given cell of the
    // current grid; a cell without a glow is left as it is. The break right after RemovePickup
    // ends the loop before it reads the changed pickup list again.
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
    // Only the first spawn event, of any enemy type, shows the intro and lays the guide glows;
    // later spawns go straight to the type checks.
    if (messageCount == 0) {
      ++messageCount;
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign000"), null,
                                  ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.x,
                                               GameManager.player.GridPosY + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.y),
                                  SpeechBubbleAlign.none, SpeechBubbleType.game_event);

      // Add glow to direct user towards meat man
      EventManager.AddEvent(new GlowSpawnEvent(_event.parentLevel, new GridPos(2, 10), true));
      EventManager.AddEvent(new GlowSpawnEvent(_event.parentLevel, new GridPos(3, 10), false));
      EventManager.AddEvent(new GlowSpawnEvent(_event.parentLevel, new GridPos(4, 10), false));
      EventManager.AddEvent(new GlowSpawnEvent(_event.parentLevel, new GridPos(6, 10), false));

      EventManager.AddEvent(new GlowSpawnEvent(_event.parentLevel, new GridPos(13, 11), false));
      EventManager.AddEvent(new GlowSpawnEvent(_event.parentLevel, new GridPos(13, 16), false));
      EventManager.AddEvent(new GlowSpawnEvent(_event.parentLevel, new GridPos(11, 9), false));
    }

    // Keeps a reference to the spawned MeatMan for the attack, click and level-up handlers.
    if (_event.enemyType == typeof(MeatMan)){
        meatman = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
        if (meatman != null) {
        }
    }

    if (_event.enemyType == typeof(TutorialGoat01)) {
        goat = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
        if (goat != null) {
            // The goat starts pacifist, and its effect carries a Tutorial01GoatClickEvent, one of
            // the types registered above.
            goat.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(goat.Effects, new Tutorial01GoatClickEvent()));
        }
    }
  }

  //***********************************************************
  public /* override */ virtual void ProcessGameEvent(AttackEvent _event) {
    // Only an attack on a MeatMan whose level is above the player's counts here; once the player's
    // level equals or passes it, this branch no longer runs.
    if (_event.enemy.GetType() == typeof(MeatMan) && _event.player.Level < _event.enemy.Level) {
      if (beatMeat == 0) {
        beatMeat = 1;
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign005"),
                                    null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f +
                                                 GameManager.gridManager.CurrentGrid.transform.position.x,
                                                 GameManager.player.GridPosY + 0.5f +
                                                 GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);

        // Makes the stored MeatMan pacifist, with a click event this handler takes. The glow at
        // (13, 11) is then swapped for one at (13, 9), unless (13, 8) is already revealed.
        meatman.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(meatman.Effects, new Tutorial01MeatManClickEvent()));

        // Add glow pickup to reveal rest of meat man area
        killGlow(new GridPos(13, 11));
        GridLevel gridLevel = GameManager.gridManager.CurrentGrid;
        if (!gridLevel.IsRevealed(13, 8)) {
          EventManager.AddEvent(new GlowSpawnEvent(gridLevel, new GridPos(13, 9), true));
        }

      } else {
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign005_2"),
                                   null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f +
                                                 GameManager.gridManager.CurrentGrid.transform.position.x,
                                                 GameManager.player.GridPosY + 0.5f +
                                                 GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
        // Later attacks refill both sides, because AddHealth gets the gap to the maximum:
        // HealthMax 20 with Health 7 adds 13.
        GameManager.player.AddHealth((GameManager.player.HealthMax - GameManager.player.Health), false);
        _event.enemy.AddHealth(_event.enemy.HealthMax - _event.enemy.Health);
      }
    }

    // Attacking the tutorial goat queues the puzzle victory, whatever effects the goat carries.
    if (_event.enemy.GetType() == typeof(TutorialGoat01)) {
        EventManager.AddEvent(new PuzzleVictoryEvent());
    }
  }

  //***********************************************************
  public /* override */ virtual void ProcessGameEvent(RevealEvent _event) {
    // Fires only at stage 1, when the revealed cell holds an enemy; this bubble sits on that cell
    // rather than on the player.
    if (_event.grid.GetEnemy(_event.xGridPos, _event.yGridPos) != null &&
        messageCount == 1) {
      ++messageCount;
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign002"),
                                  null, ImageAlign.left, new Vector2(_event.xGridPos + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.x,
                                               _event.yGridPos + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
    }
  }

  //***********************************************************
  public /* override */ virtual void ProcessGameEvent(PlayerDeathEvent _event) {

  }
//***********************************************************
  public /* override */ virtual void ProcessGameEvent(EnemyDeathEvent _event) {
    // Stage 2 moves to 3 on the first enemy death of any type, and the glow at (6, 10) is cleared.
    if (messageCount == 2) {
      ++messageCount;
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign003"),
                                  null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.x,
                                               GameManager.player.GridPosY + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
      killGlow(new GridPos(6, 10));
    }

    // This is checked apart from the stage test, so a MeatMan death adds one at any stage. Both
    // blocks can run for the same death, moving messageCount from 2 to 4.
    if (_event.enemy.GetType() == typeof(MeatMan)) {
      ++messageCount;
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign008"),
                                  null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.x,
                                               GameManager.player.GridPosY + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);

      // kill final glow
      killGlow(new GridPos(13, 11));
    }

    if (_event.enemy.GetType() == typeof(TutorialBandit01)) {
        // Clears any glow left on the dead bandit's own cell.
        killGlow(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));
    }
  }
  //***********************************************************
  public /* override */ virtual void ProcessGameEvent(LevelUpEvent _event) {
    SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign007_1"),
                               null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f +
                                             GameManager.gridManager.CurrentGrid.transform.position.x,
                                             GameManager.player.GridPosY + 0.5f +
                                             GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);

    // kill final glow
    killGlow(new GridPos(13, 11));

    EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(13, 11), true));

    // Lifts the stored MeatMan's Pacifist effect and then forgets the MeatMan, so later level-ups
    // only show the bubble and reset the glow at (13, 11).
    if (meatman != null) {
      meatman.Effects.RemoveEffect(typeof(PacifistEffect));
    }
    meatman = null;
  }

  //***********************************************************
  public /* override */ virtual void ProcessGameEvent(MoveEvent _event) {
    // Stage 3 moves to 4 only when the move lands on (11, 9); the bubble is still placed at the
    // player.
    if (_event.xGridPos == 11 && _event.yGridPos == 9 && messageCount == 3) {
      ++messageCount;
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign003_2"),
                                  null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.x,
                                               GameManager.player.GridPosY + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
    }
  }
  //***********************************************************
  public /* override */ virtual void ProcessGameEvent(Tutorial01Event _event) {
      // Runs once: goat is cleared after its Pacifist effect is removed, so any repeat of this
      // event does nothing.
      if (goat != null) {
          SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign008_2a"),
                                    null, ImageAlign.left, new Vector2(goat.GridPosX + 0.5f +
                                                 GameManager.gridManager.CurrentGrid.transform.position.x,
                                                 goat.GridPosY + 0.5f +
                                                 GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
          goat.Effects.RemoveEffect(typeof(PacifistEffect));
          goat = null;
      }
  }

  //***********************************************************
  public /* override */ virtual void ProcessGameEvent(Tutorial01MeatManClickEvent _event) {
    // Shares beatMeat with the attack handler. The first message here is anchored on the stored
    // MeatMan instead of the player, and it adds neither a Pacifist effect nor the glow at (13,
    // 9).
    if (beatMeat == 0) {
      beatMeat = 1;
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign005"),
                                  null, ImageAlign.left, new Vector2(meatman.GridPosX + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.x,
                                               meatman.GridPosY + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);

      // kill final glow
      killGlow(new GridPos(13, 11));

    } else {
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign005_2"),
                                  null, ImageAlign.left, new Vector2(meatman.GridPosX + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.x,
                                               meatman.GridPosY + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
    }
  }


  //***********************************************************
  public /* override */ virtual void ProcessGameEvent(Tutorial01GoatClickEvent _event) {
      // Reads goat, which stays set until Tutorial01Event clears it, then removes the glow at (13,
      // 16) that was laid at the first spawn.
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign008_1a"),
                                  null, ImageAlign.left, new Vector2(goat.GridPosX + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.x,
                                               goat.GridPosY + 0.5f +
                                               GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.game_event);

      // kill final glow
      killGlow(new GridPos(13, 16));
  }
}
