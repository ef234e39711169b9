/*
 * Answers an encounter with the crusader. Below 100 piety the player gets a refusal; at 100 or
 * more the quest completes. Either text appears in a speech bubble with the actor's portrait and
 * an OK button, and the bubble is registered as a popup panel.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindCrusaderQuestHandler : QuestHandlerBase
{
  public FindCrusaderQuestHandler(QuestBase _parentQuest)
    : base(_parentQuest)
  {
    this.typeList.Add(typeof (FindCrusaderEvent));
  }

  public virtual void ProcessGameEvent(FindCrusaderEvent _event)
  {
    // A completed quest gets no further dialogue.
    if (this.parentQuest.Complete)
      return;
    List<ButtonBase> buttons = new List<ButtonBase>();
    string text;
    // Threshold example: piety 99 fails and leaves the quest open, while 100 succeeds.
    if (GameManager.player.Piety < 100)
    {
      text = TextManager.getTextManager().GetText("Quest_FindCrusader_InteractionFail");
    }
    else
    {
      text = TextManager.getTextManager().GetText("Quest_FindCrusader_InteractionSucceed");
      this.parentQuest.Complete = true;
    }
    SpriteBase _portraitSprite = _event.actor.GetPortrait(2f, 2f);
    Vector2 _location = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
    TextButton _textButton = TextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("System_Button_OK"));
    buttons.Add((ButtonBase) _textButton);
    SpeechBubblePanel _newSpeechBubblePanel = SpeechBubblePanel.CreateNew(text, buttons, _portraitSprite, ImageAlign.left, _location, SpeechBubbleAlign.none, SpeechBubbleType.speech);
    EventManager.AddEvent((GameEvent) new UIRegisterPopupPanelEvent(_newSpeechBubblePanel));
  }
}
