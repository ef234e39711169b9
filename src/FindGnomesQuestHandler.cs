/*
 * Drives a gnome dialogue in which the player can give up a mana potion to complete a quest. The
 * FindGnomesEvent handler acts as a small state machine keyed by the event's state. The start
 * state shows a bubble whose buttons raise new FindGnomesEvents with the endhappy or endsad state,
 * and those states show the closing bubble. The gavePotion flag and the quest's Complete flag both
 * shut the dialogue; an actual player death clears Complete but not gavePotion.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindGnomesQuestHandler : QuestHandlerBase {
	
	/// <summary>
	/// Set only in the endhappy branch and never cleared, so once the potion is given the dialogue
	/// stays closed even after a death reopens the quest.
	/// </summary>
	private bool	gavePotion;
	
	public FindGnomesQuestHandler(QuestBase _parentQuest) : base(_parentQuest) 
	{
		typeList.Add(typeof(FindGnomesEvent));
		typeList.Add(typeof(PlayerDeathEvent));
	}

	public virtual void ProcessGameEvent(PlayerDeathEvent _event) 
	{
		// Only a death flagged as actual clears completion; other PlayerDeathEvents leave it
		// alone.
		if(_event.playerActuallyDied) {
			parentQuest.Complete = false;
		}
	}

	public virtual void ProcessGameEvent(FindGnomesEvent _event) 
	{
		// Both checks must pass, because gavePotion keeps the dialogue shut after a death has
		// reset Complete.
		if(!parentQuest.Complete && !gavePotion) {
			List<ButtonBase>			buttonList = new List<ButtonBase>();
			string						message = string.Empty;
			string						portraitName = "textures/Portraits/Gnome/Wizard";

			// The portrait comes from a 128 by 128 region at the texture origin, with both scale
			// arguments set to 2.
			SpriteBase					image = SpriteLoader.GetSpriteLoader().CreateSprite(portraitName 
			                                                                                ,new Vector4(0f, 0f, 128f, 128f)
			                                                                                ,2f
			                                                                                ,2f);
			// Centre of the actor's cell plus the grid's world position: an actor at (2,6) on a
			// grid at (0,10) gives (2.5, 16.5).
			Vector2						spawnPos = new Vector2(GameManager.gridManager.CurrentGrid.transform.position.x,
			                                                   GameManager.gridManager.CurrentGrid.transform.position.y) + 
			                                                   new Vector2(_event.actor.GridPosX + 0.5f, _event.actor.GridPosY + 0.5f);
			
			switch(_event.state) {
			case GnomeQuestState.start:
				message = TextManager.getTextManager().GetText("Quest_FindGnomes_RequestPotion");
				// The give button appears only when the inventory holds a mana potion, so endhappy
				// is reached only through it; the refuse button is always offered.
				if(GameManager.player.Inventory.HasItemType(typeof(ManaPotionItem))) {
						
						PaperTextButton	yesButton = PaperTextButton.CreateNew(4f,
						                                                      1f,
						                                                      TextManager.getTextManager().GetText("Quest_FindGnomes_Button_GivePotion"),
						                                                      2,
						                                                      "fonts/DDCalli_18");
						
						
						// On mouse release the button raises a FindGnomesEvent carrying this actor
						// and the endhappy state, which comes back into this method.
						yesButton.AddEvent(MouseEventType.mouseRelease, typeof(FindGnomesEvent), new object[]{_event.actor, GnomeQuestState.endhappy});
						
						buttonList.Add(yesButton);
				}
				
				PaperTextButton	noButton = PaperTextButton.CreateNew(4f,
				                                                          1f,
				                                                          TextManager.getTextManager().GetText("Quest_FindGnomes_Button_RefusePotion"),
				                                                          2,
				                                                          "fonts/DDCalli_18");
				
				
				noButton.AddEvent(MouseEventType.mouseRelease, typeof(FindGnomesEvent), new object[]{_event.actor, GnomeQuestState.endsad});
				
				buttonList.Add(noButton);
				
				SpeechBubblePanel L1 = SpeechBubblePanel.CreateNew(		message,
				                                                     buttonList,
				                                                     image,
				                                                     ImageAlign.left,
				                                                     spawnPos,
				                                                     SpeechBubbleAlign.none,
				                                                     SpeechBubbleType.speech);
				
				// Each branch registers its bubble as a popup panel by queuing an event.
				EventManager.AddEvent(new UIRegisterPopupPanelEvent(L1));
				break;
				
			case GnomeQuestState.endhappy:
				message = TextManager.getTextManager().GetText("Quest_FindGnomes_PotionGiven");
				
				
				PaperTextButton	wellicanthelpthatbutton = PaperTextButton.CreateNew(4f,
				                                                          1f,
				                                                          TextManager.getTextManager().GetText("Quest_FindGnomes_Button_Goodbye"),
				                                                          2,
				                                                          "fonts/DDCalli_18");
				
				// The goodbye button gets no AddEvent, so clicking it raises no further quest
				// event.
				gavePotion = true;
				buttonList.Add(wellicanthelpthatbutton);
				parentQuest.Complete = true;
				// With more than one charge, one is taken and the item stays (3 becomes 2); with
				// exactly one, a removal event for the item is queued instead.
				InventoryItem	iii = GameManager.player.Inventory.GetItemByType(typeof(ManaPotionItem));
				if(iii.Charges > 1) {
					iii.Charges--;
				}
				else {
					EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, GameManager.player.Inventory.GetItemByType(typeof(ManaPotionItem))));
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
				
			// Refusing changes no flag, so a later start event opens the dialogue again.
			case GnomeQuestState.endsad:
				message = TextManager.getTextManager().GetText("Quest_FindGnomes_PotionRefusal");
				
				PaperTextButton	iknowiamturningintoadelugenarbutton = PaperTextButton.CreateNew(4f,
				                                                                        1f,
				                                                                        TextManager.getTextManager().GetText("Quest_FindGnomes_Button_Goodbye"),
				                                                                        2,
				                                                                        "fonts/DDCalli_18");
				
				buttonList.Add(iknowiamturningintoadelugenarbutton);
				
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
