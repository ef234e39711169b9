/*
 * Completes an accolade quest when the kingdom switches to the Selling state, and posts a failure
 * notice when the quest's accolade is taken away while the quest is active. Both handlers compare
 * the event data with the parent quest and with run data read from InfoCarrier.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public class AccoladeQuestHandler : QuestHandlerBase
{
  public AccoladeQuestHandler(QuestBase _parentQuest)
    : base(_parentQuest)
  {
    this.typeList.Add(typeof (SetStateEvent));
    this.typeList.Add(typeof (AccoladeRemovedEvent));
  }

  public virtual void ProcessGameEvent(SetStateEvent _event)
  {
    if (_event.newState != KingdomState.Selling)
      return;
    List<AccoladeBase> accoladeBaseList = new List<AccoladeBase>();
    accoladeBaseList.AddRange(InfoCarrier.GetInfoCarrier().ScoreData.accolades);
    // Stops if the quest is already complete, if it names a dungeon other than the one just left,
    // or if it lists classes and the run's class is not among them; an empty classList or a null
    // Dungeon adds no restriction.
    if (this.parentQuest.Complete || this.parentQuest.Dungeon != null && this.parentQuest.Dungeon != InfoCarrier.GetInfoCarrier().PrevDungeon || this.parentQuest.classList.Count > 0 && !this.parentQuest.classList.Contains(InfoCarrier.GetInfoCarrier().DungeonRunData.Class.Type))
      return;
    if (this.parentQuest.Accolade != null)
    {
      using (List<AccoladeBase>.Enumerator enumerator = accoladeBaseList.GetEnumerator())
      {
        while (enumerator.MoveNext())
        {
          // Exact type match, so a subclass of the required accolade does not count.
          if (enumerator.Current.GetType() == this.parentQuest.Accolade)
          {
            EventManager.AddEvent(new SetStateEvent(KingdomState.Selling));
            this.parentQuest.Complete = true;
          }
        }
      }
    }
    else
      this.parentQuest.Complete = true;
  }

  public virtual void ProcessGameEvent(AccoladeRemovedEvent _event)
  {
    if (InfoCarrier.GetInfoCarrier().ActiveQuest != this.parentQuest || _event.accoladeType != this.parentQuest.Accolade)
      return;
    AccoladeBase accoladeBase = (AccoladeBase) InstanceBuilder.Build(_event.accoladeType);
    // The quest name, accolade name and description fill the localized template's placeholders in
    // that order.
    string str = string.Format(TextManager.getTextManager().GetText("Quest_Notify_Failed"), this.parentQuest.Name, accoladeBase.Name, accoladeBase.Description);
    SpeechBubblePanel.CreateNew(str, (SpriteBase) null, ImageAlign.left, SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, GameManager.player.GridPosX, GameManager.player.GridPosY), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
  }
}
