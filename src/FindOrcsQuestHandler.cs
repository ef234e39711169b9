/*
 * Drives a short orc encounter through popups and queued events. The first FindOrcsEvent shows an
 * orc speech bubble, records the orc's tile in orcSpot, spawns a TeaItem on the tile above it and
 * queues a move there. A DrinkTea01Event marks the quest complete and shows a bubble whose button
 * raises DrinkTea02Event. That event shows a closing orc bubble anchored at orcSpot, so
 * FindOrcsEvent must run first for the anchor to point at the orc. A real player death marks the
 * quest incomplete again.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindOrcsQuestHandler : QuestHandlerBase
{
	/// <summary>
	/// Set on the first accepted FindOrcsEvent and never cleared here, so the tea scene plays at
	/// most once per handler, even if a death later makes the quest incomplete again.
	/// </summary>
	private bool gaveTea = false;
	/// <summary>
	/// Tile of the actor from the FindOrcsEvent, read by the DrinkTea02Event handler to place the
	/// orc's final bubble.
	/// </summary>
	private GridPos orcSpot;
	
	/// <summary>
	/// Adds one event type for each ProcessGameEvent overload below.
	/// </summary>
	public FindOrcsQuestHandler(QuestBase _parentQuest) : base(_parentQuest)
	{
		typeList.Add(typeof(FindOrcsEvent));
		typeList.Add(typeof(DrinkTea01Event));
		typeList.Add(typeof(DrinkTea02Event));
		typeList.Add(typeof(PlayerDeathEvent));
	}
	
	public virtual void ProcessGameEvent(PlayerDeathEvent _event)
	{
		// Only a real death resets completion; other death events leave it as it is.
		if (_event.playerActuallyDied)
		{
			parentQuest.Complete = false;
		}
	}
	
	public virtual void ProcessGameEvent(FindOrcsEvent _event)
	{
		if (!parentQuest.Complete && !gaveTea)
		{
			gaveTea = true;
			
			List<ButtonBase> buttons = new List<ButtonBase>();
			string text = string.Empty;
			string iconName = "textures/Portraits/Orc/Berserker";
			SpriteBase image = SpriteLoader.GetSpriteLoader().CreateSprite(iconName, new Vector4(0, 0, 128, 128), 2f, 2f);
			// Grid world origin plus the actor tile plus half a tile, so the bubble points at the
			// tile centre: origin (10, 4) and actor at (3, 2) give (13.5, 6.5).
			Vector2 anchor = new Vector2(GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.gridManager.CurrentGrid.transform.position.y) + 
				new Vector2(_event.actor.GridPosX + 0.5f, _event.actor.GridPosY + 0.5f);
			
			text = TextManager.getTextManager().GetText("Quest_FindOrcs_Tea01");
			TextButton ok = TextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("Quest_FindOrcs_Button_02"));
			buttons.Add(ok);
			orcSpot = new GridPos(_event.actor.GridPosX, _event.actor.GridPosY);
			
			/// -------- add popup panel ---------
			SpeechBubblePanel popupPanel = SpeechBubblePanel.CreateNew(text, buttons, image, ImageAlign.left, anchor, SpeechBubbleAlign.none, SpeechBubbleType.speech);
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(popupPanel));
			
			// summon the item
			EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.actor.GridPosX, _event.actor.GridPosY + 1), new TeaItem()));
			
			// The tea is placed one row above the orc (y + 1), and the move targets that same
			// tile.
			EventManager.AddEvent(new MoveEvent(_event.actor.GridPosX, _event.actor.GridPosY + 1));
		}
	}
	
	public virtual void ProcessGameEvent(DrinkTea01Event _event)
	{
		// Completes without checking gaveTea.
		parentQuest.Complete = true;
		
		List<ButtonBase> buttons = new List<ButtonBase>();
		string text = string.Empty;
		// The TeaItem exists only to build the bubble image and is destroyed right after its
		// sprite is made.
		InventoryItem item = new TeaItem();
		SpriteBase image = item.CreateSprite(1f, 1f);
		item.DestroyItem();
		// Anchored at the player's tile plus the grid origin, with no half-tile offset.
		Vector2 anchor = new Vector2(GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.gridManager.CurrentGrid.transform.position.y) + 
			new Vector2(GameManager.player.GridPosX, GameManager.player.GridPosY);
		
		text = TextManager.getTextManager().GetText("Quest_FindOrcs_Success01");
		TextButton ok = TextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("Quest_FindOrcs_Button_03"));
		// Releasing the button raises DrinkTea02Event, which chains this bubble to the orc's
		// reply.
		ok.AddEvent(MouseEventType.mouseRelease, typeof(DrinkTea02Event));
		buttons.Add(ok);
		
		/// -------- add popup panel ---------
		SpeechBubblePanel popupPanel = SpeechBubblePanel.CreateNew(text, buttons, image, ImageAlign.left, anchor, SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(popupPanel));
	}
	
	public virtual void ProcessGameEvent(DrinkTea02Event _event)
	{
		parentQuest.Complete = true;
		
		List<ButtonBase> buttons = new List<ButtonBase>();
		string text = string.Empty;
		
		string iconName = "textures/Portraits/Orc/Berserker";
		SpriteBase image = SpriteLoader.GetSpriteLoader().CreateSprite(iconName, new Vector4(0, 0, 128, 128), 2f, 2f);
		// Uses orcSpot recorded by the FindOrcsEvent handler, also without the half-tile offset.
		Vector2 anchor = new Vector2(GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.gridManager.CurrentGrid.transform.position.y) + 
			new Vector2(orcSpot.x, orcSpot.y);
		
		text = TextManager.getTextManager().GetText("Quest_FindOrcs_Success02");
		TextButton ok = TextButton.CreateNew(4f, 1f, TextManager.getTextManager().GetText("Quest_FindOrcs_Button_04"));
		buttons.Add(ok);
		
		/// -------- add popup panel ---------
		SpeechBubblePanel popupPanel = SpeechBubblePanel.CreateNew(text, buttons, image, ImageAlign.left, anchor, SpeechBubbleAlign.none, SpeechBubbleType.speech);
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(popupPanel));
		
	}
}
