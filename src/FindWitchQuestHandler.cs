/*
 * Runs a two-visit fetch quest. The first FindWitchEvent shows the intro bubble and sets hasBegun,
 * and each later one counts the WitchIngredient01Item entries in the player's inventory. With five
 * or more, it shows the reward bubble, removes every such item, adds an AntidotePotionItem and a
 * ManaFortitudePotionItem, refreshes the panels and completes the quest. With fewer, it shows a
 * reminder bubble.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindWitchQuestHandler : QuestHandlerBase
{
	/// <summary>
	/// Separates the first talk from later hand-in attempts and is never reset here.
	/// </summary>
	private bool hasBegun = false;
	
	public FindWitchQuestHandler(QuestBase _parentQuest) : base(_parentQuest)
	{
		typeList.Add(typeof(FindWitchEvent));
	}
	
	public virtual void ProcessGameEvent(FindWitchEvent _event)
	{
		if (!parentQuest.Complete)
		{
			if (!hasBegun)
			{
				List<ButtonBase> buttons = new List<ButtonBase>();
				string text = string.Empty;
				text = TextManager.getTextManager().GetText("Quest_FindWitch_progress_01");
				SpriteBase image = _event.actor.GetPortrait(2f, 2f);
				Vector2 anchor = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
				
				/// -------- add popup panel ---------
				SpeechBubblePanel popupPanel = SpeechBubblePanel.CreateNew(text, buttons, image, ImageAlign.left, anchor, SpeechBubbleAlign.none, SpeechBubbleType.speech);
				hasBegun = true;
			}
			else
			{
				List<InventoryItem> items = GameManager.player.Inventory.GetAllItems();
				int completingItems = 0;
				
				foreach(InventoryItem item in items)
				{
					// Counts the exact type only, so subclasses of WitchIngredient01Item are not
					// counted.
					if (item.GetType() == typeof(WitchIngredient01Item))
					{
						completingItems++;
					}
				}
				
				// Five is the threshold: four ingredients give the reminder, while five or more
				// complete the quest.
				if (completingItems >= 5)
				{
					List<ButtonBase> buttons = new List<ButtonBase>();
					string text = string.Empty;
					text = TextManager.getTextManager().GetText("Quest_FindWitch_progress_02");
					SpriteBase image = _event.actor.GetPortrait(2f, 2f);
					Vector2 anchor = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

					/// -------- add popup panel ---------
					SpeechBubblePanel popupPanel = SpeechBubblePanel.CreateNew(text, buttons, image, ImageAlign.left, anchor, SpeechBubbleAlign.none, SpeechBubbleType.speech);
					
					// Removes every matching item, not just five: with seven ingredients, all
					// seven are taken.
					foreach(InventoryItem item in items)
					{
						if (item.GetType() == typeof(WitchIngredient01Item))
						{
							GameManager.player.Inventory.RemoveItem(item);
						}
					}
					
					GameManager.player.Inventory.AddItem(new AntidotePotionItem());
					GameManager.player.Inventory.AddItem(new ManaFortitudePotionItem());
					
					// Queued after the inventory changes so the panels show the new contents.
					EventManager.AddEvent(new UIRefreshPanelsEvent());
					
					parentQuest.Complete = true;
				}
				else
				{
					List<ButtonBase> buttons = new List<ButtonBase>();
					string text = string.Empty;
					text = TextManager.getTextManager().GetText("Quest_FindWitch_progress_03");
					SpriteBase image = _event.actor.GetPortrait(2f, 2f);
					Vector2 anchor = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);
					
					/// -------- add popup panel ---------
					SpeechBubblePanel popupPanel = SpeechBubblePanel.CreateNew(text, buttons, image, ImageAlign.left, anchor, SpeechBubbleAlign.none, SpeechBubbleType.speech);
				}
			}
		}
	}
}
