/*
 * On the first FindTransmuterEvent, shows a speech bubble with the actor's portrait at the actor's
 * tile and marks the quest complete.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindTransmuterQuestHandler : QuestHandlerBase
{
	public FindTransmuterQuestHandler(QuestBase _parentQuest) : base(_parentQuest)
	{
		typeList.Add(typeof(FindTransmuterEvent));
	}
	
	public virtual void ProcessGameEvent(FindTransmuterEvent _event)
	{
		if (!parentQuest.Complete)
		{
			List<ButtonBase> buttons = new List<ButtonBase>();
			string text = TextManager.getTextManager().GetText("Quest_FindTransmuter_InteractionSpeech");
			string iconName = "textures/Portraits/Human/Transmuter";
			SpriteBase image = _event.actor.GetPortrait(2f, 2f);
			// ConvertGridPos turns the actor's grid tile into the bubble anchor on the current
			// grid.
			Vector2 anchor = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
			
			/// -------- add popup panel ---------
			SpeechBubblePanel popupPanel = SpeechBubblePanel.CreateNew(text, image, ImageAlign.left, anchor, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(popupPanel));
			// Completion is set after the popup is queued; the guard above then blocks every later
			// event, so the bubble appears only once.
			parentQuest.Complete = true;
		}
	}
}
