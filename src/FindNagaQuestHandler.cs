/*
 * Shows the Naga scene's dialogue: an opening bubble with an OK button, the commander's four-line
 * speech that completes the quest, and repeatable lines for a slave and a soldier. Only the first
 * two handlers are guarded, by foundAlready and by the quest's Complete flag, so FindNagaEvent2
 * and FindNagaEvent3 show their bubble on every event.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindNagaQuestHandler : QuestHandlerBase {

	/// <summary>
	/// Set on the first FindNagaEvent and never cleared, so the opening bubble shows once.
	/// </summary>
	private bool		foundAlready;

	public FindNagaQuestHandler(QuestBase _parentQuest) : base(_parentQuest) 
	{
		typeList.Add(typeof(FindNagaEvent));
		typeList.Add(typeof(FindNagaEvent1));
		typeList.Add(typeof(FindNagaEvent2));
		typeList.Add(typeof(FindNagaEvent3));
	}

	public virtual void ProcessGameEvent(FindNagaEvent _event) 
	{
		if(!foundAlready) {
			foundAlready = true;
			List<ButtonBase>	bList = new List<ButtonBase>();
			// The OK button gets no AddEvent here, so clicking it raises no further event.
			PaperTextButton	btn = PaperTextButton.CreateNew(4f,
			                                                       1f,
			                                                       TextManager.getTextManager().GetText("System_Button_OK"),
			                                                       2,
			                                                       "fonts/DDCalli_18");
			
			bList.Add(btn);
			
			string			portraitname = "textures/Portraits/Enemy/Naga";
			SpriteBase		portrait = SpriteLoader.GetSpriteLoader().CreateSprite(portraitname,
			                                                                       new Vector4(0f, 0f, 128f, 128f),
			                                                                       2f,
			                                                                       2f);
			
			// Placed at a fixed offset of (3.5, 5.5) from the grid's world position rather than at
			// an actor's cell.
			SpeechBubblePanel.CreateNew(		TextManager.getTextManager().GetText("Quest_FindNaga_Commander00"),
												bList,
												null,
												ImageAlign.left,
												new Vector2(3.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 5.5f + GameManager.gridManager.CurrentGrid.transform.position.y),
												SpeechBubbleAlign.none,
												SpeechBubbleType.speech);
		}
	}

	public virtual void ProcessGameEvent(FindNagaEvent1 _event) 
	{
		if(!parentQuest.Complete) {
			// Completion is set before the speech opens, so the commander's speech plays only once
			// per quest.
			parentQuest.Complete = true;
			// The four commander lines are added in order and passed together to the list-taking
			// CreateNew overload.
			List<string>		speechlist = new List<string>();
		
			speechlist.Add(TextManager.getTextManager().GetText("Quest_FindNaga_Commander01"));
			speechlist.Add(TextManager.getTextManager().GetText("Quest_FindNaga_Commander02"));
			speechlist.Add(TextManager.getTextManager().GetText("Quest_FindNaga_Commander03"));
			speechlist.Add(TextManager.getTextManager().GetText("Quest_FindNaga_Commander04"));
			
			// Anchored at the centre of the event item's cell, with the item's own portrait at
			// scale 2.
			SpeechBubblePanel.CreateNew(		speechlist,
												_event.item.GetPortrait(2f, 2f),
												ImageAlign.left,
												new Vector2(_event.item.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.GridPosY + 0.5f+ GameManager.gridManager.CurrentGrid.transform.position.y),
												SpeechBubbleAlign.none,
												SpeechBubbleType.speech);
			
		}
	}

	public virtual void ProcessGameEvent(FindNagaEvent2 _event) 
	{
		// Uses the game_event bubble type and no portrait, unlike the soldier's speech bubble
		// below.
		SpeechBubblePanel.CreateNew(		TextManager.getTextManager().GetText("Quest_FindNaga_Slave"),
											null,
											ImageAlign.left,
											new Vector2(_event.item.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.GridPosY + 0.5f+ GameManager.gridManager.CurrentGrid.transform.position.y),
											SpeechBubbleAlign.none,
											SpeechBubbleType.game_event);
	}

	public virtual void ProcessGameEvent(FindNagaEvent3 _event) 
	{
		// Shows on every FindNagaEvent3, with the item's portrait at scale 2.
		SpeechBubblePanel.CreateNew(		TextManager.getTextManager().GetText("Quest_FindNaga_Soldier"),
											_event.item.GetPortrait(2f, 2f),
											ImageAlign.left,
											new Vector2(_event.item.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.GridPosY + 0.5f+ GameManager.gridManager.CurrentGrid.transform.position.y),
											SpeechBubbleAlign.none,
											SpeechBubbleType.speech);
	}
}
