/*
 * Drives a halfling dialogue in which the player can hand over a health potion to complete a
 * quest. The FindHalflingsEvent handler branches on the event's state. The start state shows a
 * request whose buttons raise new FindHalflingsEvents with endhappy or endsad, and those states
 * show the closing bubble and, for endhappy, take the potion. gavePotion and the quest's Complete
 * flag both keep the dialogue closed; an actual player death clears Complete but leaves gavePotion
 * set.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindHalflingsQuestHandler : QuestHandlerBase {
	
	/// <summary>
	/// Set only in the endhappy branch and never cleared, so the dialogue stays shut after the
	/// potion is handed over.
	/// </summary>
	private bool	gavePotion;
	
	public FindHalflingsQuestHandler(QuestBase _parentQuest) : base(_parentQuest) 
	{
		typeList.Add(typeof(FindHalflingsEvent));
		typeList.Add(typeof(PlayerDeathEvent));
	}

	public virtual void ProcessGameEvent(PlayerDeathEvent _event) 
	{
		// Completion is cleared only when the death is flagged as actual.
		if(_event.playerActuallyDied) {
			parentQuest.Complete = false;
		}
	}

	public virtual void ProcessGameEvent(FindHalflingsEvent _event) 
	{
		// Both flags are checked because a death can clear Complete while gavePotion stays set.
		if(!parentQuest.Complete && !gavePotion) {
			List<ButtonBase>			buttonList = new List<ButtonBase>();
			string						message = string.Empty;
			string						portraitName = "textures/Portraits/Halfling/Priest";

			// Portrait cut from a 128 by 128 region at the texture origin, with both scale
			// arguments set to 2.
			SpriteBase					image = SpriteLoader.GetSpriteLoader().CreateSprite(portraitName 
			                                                                                ,new Vector4(0f, 0f, 128f, 128f)
			                                                                                ,2f
			                                                                                ,2f);
			// Anchor at the actor's cell centre plus the grid's world position: an actor at (4,1)
			// on a grid at (5,5) gives (9.5, 6.5).
			Vector2						spawnPos = new Vector2(GameManager.gridManager.CurrentGrid.transform.position.x,
			                                                   GameManager.gridManager.CurrentGrid.transform.position.y) + 
			                                                   new Vector2(_event.actor.GridPosX + 0.5f, _event.actor.GridPosY + 0.5f);
			
			switch(_event.state) {
			case HalflingQuestState.start:
				message = TextManager.getTextManager().GetText("Quest_FindHalflings_RequestPotion");
				// The give button is offered only when a health potion is in the inventory, so the
				// endhappy state is reached only through it; the refuse button is always added.
				if(GameManager.player.Inventory.HasItemType(typeof(HealthPotionItem))) {
						
						PaperTextButton	yesButton = PaperTextButton.CreateNew(4f,
						                                                      1f,
						                                                      TextManager.getTextManager().GetText("Quest_FindHalflings_Button_GivePotion"),
						                                                      2,
						                                                      "fonts/DDCalli_18");
						
						
						// On mouse release this raises a FindHalflingsEvent with the same actor
						// and endhappy, which runs this method again.
						yesButton.AddEvent(MouseEventType.mouseRelease, typeof(FindHalflingsEvent), new object[]{_event.actor, HalflingQuestState.endhappy});
						
						buttonList.Add(yesButton);
				}
				
				PaperTextButton	noButton = PaperTextButton.CreateNew(4f,
				                                                          1f,
				                                                          TextManager.getTextManager().GetText("Quest_FindHalflings_Button_RefusePotion"),
				                                                          2,
				                                                          "fonts/DDCalli_18");
				
				
				noButton.AddEvent(MouseEventType.mouseRelease, typeof(FindHalflingsEvent), new object[]{_event.actor, HalflingQuestState.endsad});
				
				buttonList.Add(noButton);
				
				SpeechBubblePanel L1 = SpeechBubblePanel.CreateNew(		message,
				                                                     buttonList,
				                                                     image,
				                                                     ImageAlign.left,
				                                                     spawnPos,
				                                                     SpeechBubbleAlign.none,
				                                                     SpeechBubbleType.speech);
				
				// The bubble is registered as a popup panel through a queued event.
				EventManager.AddEvent(new UIRegisterPopupPanelEvent(L1));
				break;
				
			case HalflingQuestState.endhappy:
				message = TextManager.getTextManager().GetText("Quest_FindHalflings_PotionGiven");
				
				
				PaperTextButton	ISmeanthankYoubutton = PaperTextButton.CreateNew(4f,
				                                                          1f,
				                                                          TextManager.getTextManager().GetText("Quest_FindHalflings_Button_Goodbye"),
				                                                          2,
				                                                          "fonts/DDCalli_18");
				
				// The goodbye button has no AddEvent, so clicking it raises no further quest
				// event.
				gavePotion = true;
				buttonList.Add(ISmeanthankYoubutton);
				parentQuest.Complete = true;
				// A potion with more than one charge loses one and stays (2 becomes 1); one with a
				// single charge gets a queued removal event instead.
				InventoryItem	iii = GameManager.player.Inventory.GetItemByType(typeof(HealthPotionItem));
				if(iii.Charges > 1) {
					iii.Charges--;
				}
				else {
					EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, GameManager.player.Inventory.GetItemByType(typeof(HealthPotionItem))));
				}
				SpeechBubblePanel L2 = SpeechBubblePanel.CreateNew(		message,
				                                                     buttonList,
				                                                     image,
				                                                     ImageAlign.left,
				                                                     spawnPos,
				                                                     SpeechBubbleAlign.none,
				                                                     SpeechBubbleType.speech);
				
				EventManager.AddEvent(new UIRegisterPopupPanelEvent(L2));
				
				
				break;
				
			// Refusal changes no state, so the request can be shown again by a later start event.
			case HalflingQuestState.endsad:
				message = TextManager.getTextManager().GetText("Quest_FindHalflings_PotionRefusal");
				
				PaperTextButton	nopotionisbestbutton = PaperTextButton.CreateNew(4f,
				                                                                        1f,
				                                                                        TextManager.getTextManager().GetText("Quest_FindHalflings_Button_Goodbye"),
				                                                                        2,
				                                                                        "fonts/DDCalli_18");
				
				buttonList.Add(nopotionisbestbutton);
				
				SpeechBubblePanel L3 = SpeechBubblePanel.CreateNew(		message,
				                                                     buttonList,
				                                                     image,
				                                                     ImageAlign.left,
				                                                     spawnPos,
				                                                     SpeechBubbleAlign.none,
				                                                     SpeechBubbleType.speech);
				
				EventManager.AddEvent(new UIRegisterPopupPanelEvent(L3));
				break;
			}
		}
	}
}
