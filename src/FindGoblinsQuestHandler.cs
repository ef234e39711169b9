/*
 * Drives a goblin dialogue in which the player can pay 20 gold to complete a quest.
 * FindGoblinsEvent is handled by state. The start state shows a request whose buttons raise new
 * FindGoblinsEvents carrying endhappy or endsad, and those states show the closing bubble.
 * gaveGold and the quest's Complete flag both keep the dialogue closed; an actual player death
 * clears Complete but not gaveGold.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindGoblinsQuestHandler : QuestHandlerBase {
	
	/// <summary>
	/// Set only when the gold is paid and never cleared in this class.
	/// </summary>
	private bool	gaveGold;
	
	public FindGoblinsQuestHandler(QuestBase _parentQuest) : base(_parentQuest) 
	{
		typeList.Add(typeof(FindGoblinsEvent));
		typeList.Add(typeof(PlayerDeathEvent));
	}

	public virtual void ProcessGameEvent(PlayerDeathEvent _event) 
	{
		// Only deaths flagged as actual reopen the quest.
		if(_event.playerActuallyDied) {
			parentQuest.Complete = false;
		}
	}

	public virtual void ProcessGameEvent(FindGoblinsEvent _event) 
	{
		// gaveGold keeps the dialogue closed even after a death has cleared Complete.
		if(!parentQuest.Complete && !gaveGold) {
			List<ButtonBase>			buttonList = new List<ButtonBase>();
			string						message = string.Empty;
			string						portraitName = "textures/Portraits/Goblin/Thief";

			SpriteBase					image = SpriteLoader.GetSpriteLoader().CreateSprite(portraitName 
			                                                                                ,new Vector4(0f, 0f, 128f, 128f)
			                                                                                ,2f
			                                                                                ,2f);
			// Bubble anchor is the centre of the actor's cell offset by the grid's world position.
			Vector2						spawnPos = new Vector2(GameManager.gridManager.CurrentGrid.transform.position.x,
			                                                   GameManager.gridManager.CurrentGrid.transform.position.y) + 
			                                                   new Vector2(_event.actor.GridPosX + 0.5f, _event.actor.GridPosY + 0.5f);
			
			switch(_event.state) {
			case GoblinQuestState.start:
				message = TextManager.getTextManager().GetText("Quest_FindGoblins_RequestGold");
				// The pay button needs at least 20 gold: with 20 it appears, while with 19 only
				// the refuse button is shown.
				if(GameManager.player.Gold >= 20) {
						
						TextButton	yesButton = TextButton.CreateNew(4f,
						                                             1f,
						                                             TextManager.getTextManager().GetText("Quest_FindGoblins_Button_GiveGold"));
						
						
						// Releasing the button raises a FindGoblinsEvent with this actor and
						// endhappy, which re-enters this method in that state.
						yesButton.AddEvent(MouseEventType.mouseRelease, typeof(FindGoblinsEvent), new object[]{_event.actor, GoblinQuestState.endhappy});
						
						buttonList.Add(yesButton);
				}
				
				TextButton	noButton = TextButton.CreateNew(4f,
				                                          1f,
				                                          TextManager.getTextManager().GetText("Quest_FindGoblins_Button_RefuseGold"));
				
				
				noButton.AddEvent(MouseEventType.mouseRelease, typeof(FindGoblinsEvent), new object[]{_event.actor, GoblinQuestState.endsad});
				
				buttonList.Add(noButton);
				
				SpeechBubblePanel L = SpeechBubblePanel.CreateNew(		message,
				                                                     buttonList,
				                                                     image,
				                                                     ImageAlign.left,
				                                                     spawnPos,
				                                                     SpeechBubbleAlign.none,
				                                                     SpeechBubbleType.speech);
				
				// The request bubble is registered as a popup panel through a queued event.
				EventManager.AddEvent(new UIRegisterPopupPanelEvent(L));
				break;
				
			case GoblinQuestState.endhappy:
				message = TextManager.getTextManager().GetText("Quest_FindGoblins_GoldGiven");
				
				
				TextButton	isendthemtomycampbutton = TextButton.CreateNew(4f,
				                                                          1f,
				                                                          TextManager.getTextManager().GetText("Quest_FindGoblins_Button_Goodbye"));
				
				// The quest is marked complete before the spend is queued; the 20 spent matches
				// the 20 checked in the start state.
				gaveGold = true;
				buttonList.Add(isendthemtomycampbutton);
				parentQuest.Complete = true;
				// The gold leaves through a queued SpendGoldEvent rather than by changing Gold
				// directly here.
				EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 20));
				
				SpeechBubblePanel L1 = SpeechBubblePanel.CreateNew(		message,
				                                                     buttonList,
				                                                     image,
				                                                     ImageAlign.left,
				                                                     spawnPos,
				                                                     SpeechBubbleAlign.none,
				                                                     SpeechBubbleType.speech);
				
				EventManager.AddEvent(new UIRegisterPopupPanelEvent(L1));
				
				
				break;
				
			// Refusal sets no flag, so a later start event shows the request again.
			case GoblinQuestState.endsad:
				message = TextManager.getTextManager().GetText("Quest_FindGoblins_GoldRefusal");
				
				TextButton	iamsortagoodhidingplaceanywaybutton = TextButton.CreateNew(4f,
				                                                                        1f,
				                                                                        TextManager.getTextManager().GetText("Quest_FindGoblins_Button_Goodbye"));
				
				buttonList.Add(iamsortagoodhidingplaceanywaybutton);
				
				SpeechBubblePanel L2 = SpeechBubblePanel.CreateNew(		message,
				                                                     buttonList,
				                                                     image,
				                                                     ImageAlign.left,
				                                                     spawnPos,
				                                                     SpeechBubbleAlign.none,
				                                                     SpeechBubbleType.speech);
				
				
				EventManager.AddEvent(new UIRegisterPopupPanelEvent(L2));
				break;
			}
		}
	}
}
