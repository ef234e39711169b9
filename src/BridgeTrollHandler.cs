/*
 * Runs the bridge troll encounter. When a BridgeTroll spawns, the handler stores its grid and the
 * troll itself, and gives the troll a PacifistEffect that holds a BridgeTrollEvent. The
 * BridgeTrollEvent handler opens a speech bubble with three buttons: one raises
 * BridgeTrollFightEvent and one raises BridgeTrollPaidEvent on mouse release. Paying 20 gold
 * removes the troll, and fighting strips its PacifistEffect. The dialog, pay and fight handlers
 * all read the stored bridgeTroll, so they expect a BridgeTroll spawn to have been handled first.
 */
using UnityEngine;
using System.Collections.Generic;

public class BridgeTrollHandler : GameEventHandler {

  private int bridgeX;
  private int bridgeY;

  /// <summary>
  /// Set only by the spawn handler; a later BridgeTroll spawn overwrites it, so only the most
  /// recent troll is tracked.
  /// </summary>
  protected EnemyBase bridgeTroll;
  private GridLevel grid;

  public BridgeTrollHandler() : base(5) {
    typeList.Add(typeof(EnemySpawnEvent));
    typeList.Add(typeof(BridgeTrollPaidEvent));
    typeList.Add(typeof(BridgeTrollEvent));
    typeList.Add(typeof(BridgeTrollFightEvent));
  }

  public virtual void ProcessGameEvent(EnemySpawnEvent _event) {
    if (_event.enemyType == typeof(BridgeTroll)) {
      grid = _event.parentLevel;
      // The troll is looked up at the spawn cell, and the effect is added only if an enemy is
      // found there.
      bridgeTroll = grid.GetEnemy(_event.gridX, _event.gridY);

      if (bridgeTroll != null) {
        bridgeTroll.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(bridgeTroll.Effects, new BridgeTrollEvent()));
      }
    }
  }

  public virtual void ProcessGameEvent(BridgeTrollPaidEvent _event) {
    // Needs at least 20 gold. For example, with 19 gold the fail line is shown and the troll
    // stays; with 20 or more the gold is spent and the troll is removed.
    if (GameManager.player.Gold >= 20) {
      EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 20));

      // The bubble anchor is the centre of the troll's cell shifted by the current grid's world
      // position. For example, a troll at (3,4) on a grid placed at (10,0) gives (13.5,4.5).
      Vector2 speechGridPosition = new Vector2(bridgeTroll.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, bridgeTroll.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("SubDungeonSign_BridgeTroll_Paid"), bridgeTroll.GetPortrait(2f, 2f), ImageAlign.left, speechGridPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
      EventManager.AddEvent(new EnemyQuietRemoveEvent(bridgeTroll));
    } else {
      Vector2 speechGridPosition = new Vector2(bridgeTroll.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, bridgeTroll.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("SubDungeonSign_BridgeTroll_FailPaid"), bridgeTroll.GetPortrait(2f, 2f), ImageAlign.left, speechGridPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
    }
  }

  public virtual void ProcessGameEvent(BridgeTrollFightEvent _event) {
    Vector2 speechGridPosition = new Vector2(bridgeTroll.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, bridgeTroll.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
    SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("SubDungeonSign_BridgeTroll_Fight"), bridgeTroll.GetPortrait(2f, 2f), ImageAlign.left, speechGridPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
    // Without the PacifistEffect the troll is no longer held back by it, so the fight can start.
    bridgeTroll.Effects.RemoveEffect(typeof(PacifistEffect));
  }

  public virtual void ProcessGameEvent(BridgeTrollEvent _event) {
    List<ButtonBase> buttonList = new List<ButtonBase>();

    // This button registers no event, so releasing it triggers nothing in this handler.
    PaperTextButton button = PaperTextButton.CreateNew(2.8f, 0.8f, TextManager.getTextManager().GetText("SubDungeonSign_BridgeTroll_ThinkButton"), 2, "fonts/DDCalli_18");
    buttonList.Add(button);

    button = PaperTextButton.CreateNew(2.8f, 0.8f, TextManager.getTextManager().GetText("SubDungeonSign_BridgeTroll_KillButton"), 2, "fonts/DDCalli_18");
    button.AddEvent(MouseEventType.mouseRelease, typeof(BridgeTrollFightEvent));
    buttonList.Add(button);

    button = PaperTextButton.CreateNew(2.8f, 0.8f, TextManager.getTextManager().GetText("SubDungeonSign_BridgeTroll_PayButton"), 2, "fonts/DDCalli_18");
    button.AddEvent(MouseEventType.mouseRelease, typeof(BridgeTrollPaidEvent));
    buttonList.Add(button);

    Vector2 speechGridPosition = new Vector2(bridgeTroll.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, bridgeTroll.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
    SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("SubDungeonSign_BridgeTroll"), buttonList, bridgeTroll.GetPortrait(2f, 2f), ImageAlign.left, speechGridPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
  }
}
