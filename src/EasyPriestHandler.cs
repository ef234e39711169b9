/*
 * The first time a health potion is quaffed, shows a hint speech bubble at the player's position
 * and registers it as a popup panel.
 */
using UnityEngine;

public class EasyPriestHandler : GameEventHandler {
  bool triggered;

  public EasyPriestHandler() : base(5) {
    typeList.Add(typeof(QuaffHealthPotionEvent));
  }

  public virtual void ProcessGameEvent(QuaffHealthPotionEvent _event) {
    // The flag belongs to this handler instance, so the hint appears once for as long as this
    // handler lives.
    if (!triggered) {
      triggered = true;
      string speechText = TextManager.getTextManager().GetText("DungeonSign_EasyPriest");
      SpeechBubblePanel speechBubble = SpeechBubblePanel.CreateNew(speechText, null, ImageAlign.left, new Vector2 (GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none, SpeechBubbleType.speech);
      EventManager.AddEvent(new UIRegisterPopupPanelEvent(speechBubble));
    }
  }
}
