/*
 * When a PaladinBronzeSpeakEvent arrives, shows a speech bubble with the acting character's
 * portrait, anchored at the centre of that character's cell on the current grid.
 */
using UnityEngine;

public class EasyPaladinHandler : GameEventHandler {
  bool triggered;

  public EasyPaladinHandler() : base(5) {
    typeList.Add(typeof(PaladinBronzeSpeakEvent));
  }

  public virtual void ProcessGameEvent(PaladinBronzeSpeakEvent _event) {
    string speechText = TextManager.getTextManager().GetText("DungeonSign_BronzePaladin_Vampire");
    // The anchor is the cell index plus 0.5, shifted by the current grid's world position.
    Vector2 speechGridPosition = new Vector2(_event.actor.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
    SpeechBubblePanel.CreateNew(speechText, _event.actor.GetPortrait(2.0f, 2.0f), ImageAlign.left, speechGridPosition, SpeechBubbleAlign.none, SpeechBubbleType.speech);
  }
}
