using UnityEngine;

public class PlayerDeathHandler : GameEventHandler
{
	/// <summary>
	/// Priority 50 makes this run after handlers like death protection, which can cancel the death.
	/// </summary>
	public PlayerDeathHandler() : base(50 /* Hack to make it have an extremely low priority */)
	{
		typeList.Add(typeof(PlayerDeathEvent));
	}
	
	public virtual void ProcessGameEvent(PlayerDeathEvent _event)
	{
		if(_event.playerActuallyDied)
		{
            //Reveal the Level
            for (int x = 0; x < GameManager.gridManager.CurrentGrid.xBlocks; ++x)
                for (int y = 0; y < GameManager.gridManager.CurrentGrid.yBlocks; ++y)
                    EventManager.AddEvent(new RevealEvent(GameManager.gridManager.CurrentGrid, x, y, false, false));
			
			
			//To be certain we're really dead, set health to 0!
			_event.player.Health = 0;
			
			//Create the Death Popup
			DeathPanel deathPanel = DeathPanel.CreateNew();
			
			//Push it onto the stack
			EventManager.AddEvent(new UIRegisterPopupPanelEvent(deathPanel));
			
			//Remove the ThoughtBubble
			EventManager.AddEvent(new ThoughtBubbleRemoveEvent());
			GameManager.interfaceManager.PanelStack.AddChild(deathPanel);
			// Fixed screen position for the death panel.
			deathPanel.transform.position = new Vector3(19.733334f, 0.46666667f, -4.0f);
			// Queued at the end so the panel is registered before the tab changes.
			EventManager.AddEventAtEndOfQueue(new UIChangeTabEvent(GameManager.interfaceManager.PanelStack, deathPanel));

			
			//Hide the Player!
			GameManager.player.Visible = false;
			
			//Plonk them a death sprite
			SpriteBase deathSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3085, 1, 1);
			deathSprite.transform.position = GameManager.player.transform.position;
			deathSprite.Visible = true;
		}
	}
}
