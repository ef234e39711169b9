/*
 * On the first FindPactmakerEvent, completes the quest, plays the god discovery animation at the
 * item's tile, clears every pickup on tile (9, 9), shows a speech bubble and queues a move to (9,
 * 9). It then registers a PactmakerHandler for this handler's GodPactmaker and gives the player
 * AlchemistPactEffect. A DungeonStairsEvent only writes a log line.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindPactmakerQuestHandler02 : QuestHandlerBase
{
	private bool altarSpawn = false;
	private GodPactmaker god = new GodPactmaker();
	
	public FindPactmakerQuestHandler02(QuestBase _parentQuest) : base(_parentQuest)
	{
		typeList.Add(typeof(FindPactmakerEvent));
		typeList.Add(typeof(DungeonStairsEvent));
	}
	
	public virtual void ProcessGameEvent(DungeonStairsEvent _event)
	{
		Debug.Log("Quest handler exists");
	}
	
	public virtual void ProcessGameEvent(FindPactmakerEvent _event)
	{
		if (!parentQuest.Complete)
		{
			parentQuest.Complete = true;
			EventManager.AddEvent(new AnimGodDiscoveryEvent(new GridPos(_event.item.gridX, _event.item.gridY), 0.01f));
			
			// Loops over a copy so that RemovePickup cannot change the list being iterated.
			List<PickupBase> pickups = new List<PickupBase>(GameManager.gridManager.CurrentGrid.GetPickupList(9, 9));
			foreach(PickupBase p in pickups)
			{
				p.Kill();
				GameManager.gridManager.CurrentGrid.RemovePickup(9, 9, p);
			}
			
			SpeechBubblePanel.CreateNew(
				TextManager.getTextManager().GetText("Quest_FindPactmaker_Part02"),
				null,
				ImageAlign.left,
				new Vector2(_event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y),
				SpeechBubbleAlign.none,
				SpeechBubbleType.speech);
			
			// The move targets the tile that was just emptied of pickups.
			EventManager.AddEvent(new MoveEvent(9, 9));
			
			EventManager.AddHandler(new PactmakerHandler(god));
			GameManager.player.Effects.AddEffect(typeof(AlchemistPactEffect));
		}
	}
}
