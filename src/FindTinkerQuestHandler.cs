/*
 * On the first FindTinkerEvent, marks the quest complete and shows a speech bubble with the
 * actor's portrait, anchored at the actor's tile. Later events do nothing.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindTinkerQuestHandler : QuestHandlerBase
{
	public FindTinkerQuestHandler(QuestBase _parentQuest) : base(_parentQuest)
	{
		typeList.Add(typeof(FindTinkerEvent));
	}
	
	public virtual void ProcessGameEvent(FindTinkerEvent _event)
	{
		if (!parentQuest.Complete)
		{
			List<ButtonBase> buttons = new List<ButtonBase>();
			string text = string.Empty;
			text = TextManager.getTextManager().GetText("Quest_FindTinker_InteractionSucceed");
			
			// Completion is set before the bubble is built, and the guard above ensures the bubble
			// appears only once.
			parentQuest.Complete = true;
			string iconName = "textures/Portraits/" + GameManager.player.Race.PortraitName + "/Tinker";
			SpriteBase image = _event.actor.GetPortrait(2f, 2f);
			// ConvertGridPos turns the actor's grid tile into the bubble anchor on the current
			// grid.
			Vector2 anchor = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
			
			/// -------- add popup panel ---------
			SpeechBubblePanel popupPanel = SpeechBubblePanel.CreateNew(text, image, ImageAlign.left, anchor, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(popupPanel));
		}
	}
}
