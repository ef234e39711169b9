/*
 * Tracks a no-hit challenge against the TikkiTooki enemies. Revealing a tile that holds a
 * TikkiTooki01 shows that enemy's speech. Any damaging melee hit from one of the five TikkiTooki
 * types sets tookDamage and shows a failure bubble. If TikkiTooki05 dies while the quest is
 * incomplete and no such hit has landed, a quest trigger and an altar spawn on its tile; a
 * FindTikkiTookiEvent then completes the quest and queues the god conversion. After completion,
 * the first trip down stairs into the main dungeon swaps the return stairs for an altar and grants
 * piety.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class FindTikkiTookiQuestHandler : QuestHandlerBase
{
	private bool altarSpawn = false;
	/// <summary>
	/// Set by any damaging melee hit from a listed type and never cleared here, so one hit rules
	/// out the TikkiTooki05 reward for the rest of this handler's life.
	/// </summary>
	private bool tookDamage = false;
	/// <summary>
	/// The five types whose melee hits count against the challenge; the check matches exact types
	/// only.
	/// </summary>
	private List<Type> enemyTypes;
	private GodTikkiTooki god = new GodTikkiTooki();
	
	public FindTikkiTookiQuestHandler(QuestBase _parentQuest) : base(_parentQuest)
	{
		typeList.Add(typeof(FindTikkiTookiEvent));
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(DungeonStairsEvent));
		typeList.Add(typeof(EnemyDealMeleeDamageEvent));
		typeList.Add(typeof(RevealEvent));
		
		enemyTypes = new List<Type>();
		enemyTypes.Add(typeof(TikkiTooki01));
		enemyTypes.Add(typeof(TikkiTooki02));
		enemyTypes.Add(typeof(TikkiTooki03));
		enemyTypes.Add(typeof(TikkiTooki04));
		enemyTypes.Add(typeof(TikkiTooki05));
	}
	
	public virtual void ProcessGameEvent(RevealEvent _event)
	{
		// Fires on every reveal, whatever the quest state, whenever the revealed tile holds an
		// enemy whose exact type is TikkiTooki01.
		if (GameManager.gridManager.CurrentGrid.IsEnemy(_event.xGridPos, _event.yGridPos) &&
			GameManager.gridManager.CurrentGrid.GetEnemy(_event.xGridPos, _event.yGridPos).GetType() == typeof(TikkiTooki01))
		{
			List<ButtonBase> buttons = new List<ButtonBase>();
			string text = string.Empty;
			text = TextManager.getTextManager().GetText("EnemySpeech_TikkiTooki_Avatar");
			string iconName = "textures/Portraits/Enemy/Goblin";
			SpriteBase image = SpriteLoader.GetSpriteLoader().CreateSprite(iconName, new Vector4(0, 0, 128, 128), 2f, 2f);
			Vector2 anchor = new Vector2(_event.xGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.yGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);
			
			/// -------- add popup panel ---------
			SpeechBubblePanel popupPanel = SpeechBubblePanel.CreateNew(text, image, ImageAlign.left, anchor, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(popupPanel));
		}
	}
	
	public virtual void ProcessGameEvent(FindTikkiTookiEvent _event)
	{
		if (!parentQuest.Complete)
		{
			parentQuest.Complete = true;
			EventManager.AddEvent(new AnimGodDiscoveryEvent(new GridPos(_event.item.gridX, _event.item.gridY), 0.01f));
			
			SpeechBubblePanel.CreateNew(
				TextManager.getTextManager().GetText("Quest_FindTikkiTooki_Released"),
				null,
				ImageAlign.left,
				new Vector2(_event.item.gridX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.item.gridY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y),
				SpeechBubbleAlign.none,
				SpeechBubbleType.speech);
			
			// Queues the conversion for this handler's GodTikkiTooki through TikkiTookiHandler,
			// with a final argument of 0.
			EventManager.AddEvent(new ConvertGodEvent(typeof(TikkiTookiHandler), god, 0));
		}
	}
	
	public virtual void ProcessGameEvent(EnemyDealMeleeDamageEvent _event)
	{
		// dealsDamage must be true, so hits that deal no damage leave tookDamage unchanged.
		if (_event.dealsDamage && enemyTypes.Contains(_event.enemy.GetType()))
		{
			tookDamage = true;
			SpeechBubblePanel.CreateNew(
				TextManager.getTextManager().GetText("Quest_FindTikkiTooki_Failed"),
				null,
				ImageAlign.left,
				new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y),
				SpeechBubbleAlign.none,
				SpeechBubbleType.speech);
		}
	}
	
	public virtual void ProcessGameEvent(EnemyDeathEvent _event)
	{
		if (!parentQuest.Complete && !tookDamage && _event.enemy.GetType() == typeof(TikkiTooki05))
		{
			// The trigger is created with FindTikkiTookiEvent as its event type, and it shares the
			// dead enemy's tile with the altar queued next.
			EventManager.AddEvent(new QuestTriggerSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), typeof(FindTikkiTookiEvent), "textures/Blank"));
			EventManager.AddEvent(new AltarSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), god));
		}
	}
	
	public virtual void ProcessGameEvent(DungeonStairsEvent _event)
	{
		// Runs only after completion and only for stairs whose destination is the main dungeon.
		if (!altarSpawn && parentQuest.Complete && _event.stairs.destination.IsMainDungeon)
		{
			List<PickupBase> pickups = _event.stairs.destination.GetPickupList(_event.stairs.destPos.x, _event.stairs.destPos.y);
			PickupBase returnStairs = null;
			
			foreach(PickupBase p in pickups)
			{
				// Matches the exact type DungeonStairsInteraction and takes only the first one
				// found.
				if (p.GetType() == typeof(DungeonStairsInteraction))
				{
					returnStairs = p;
					break;
				}
			}
			
			// If no stairs are found, altarSpawn stays false and the next trip tries again;
			// otherwise the altar replaces them and 20 piety is granted.
			if (returnStairs != null)
			{
				_event.stairs.destination.RemovePickup(_event.stairs.destPos.x, _event.stairs.destPos.y, returnStairs);
				returnStairs.Kill();
				
				EventManager.AddEvent(new AltarSpawnEvent(_event.stairs.destination, _event.stairs.destPos, god));
				EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, 20));
				altarSpawn = true;
			}
		}
	}
}
