/// <summary>
/// Cancels one death, then removes itself.
/// </summary>
public class PlayerDeathProtectionHandler : PlayerDeathHandler
{
	public PlayerDeathProtectionHandler() : base()
	{
		// Priority 5 makes it run before the base death handler at 50.
		priority = 5;
		
		typeList.Add(typeof(DeathProtectionRemoveEvent));
	}
	
	public override void PreAdditionHook()
    {
		//Only add once
		GameEventHandler previousHandler = EventManager.GetHandlerByType(typeof(PlayerDeathProtectionHandler));
		// A second copy removes itself at once, so protection never stacks.
		if(previousHandler != null)
		{
			EventManager.RemoveHandler(this);
			return;
		}
		//Add the visual and mechanical aspect for death protection
		PlayerObject.GetPlayer().Effects.AddEffect(typeof(DeathProtectionEffect));
		
		base.PreAdditionHook();
	}
	
	
	public override void ProcessGameEvent(PlayerDeathEvent _event)
	{
		if(_event.playerActuallyDied)
		{
			//Prevent any further events - 
			_event.playerActuallyDied = false;
			
			//Prevent the player from being dead
			_event.player.Health = 0;
			_event.player.AddHealth(1, false);
			
			//Trigger the animation and our removal event
			EventManager.AddEvent(new AnimDeathProtectTriggerEvent(new GridPos(PlayerObject.GetPlayer().GridPosX, PlayerObject.GetPlayer().GridPosY), .1f));
			// Removal waits for the end of the queue so other pending death events this turn are
			// also cancelled.
			EventManager.AddEventAtEndOfQueue(new DeathProtectionRemoveEvent());
		}
	}
	
	public virtual void ProcessGameEvent(DeathProtectionRemoveEvent _event)
	{
		EventManager.RemoveHandler(this);
		GameManager.player.Effects.RemoveEffect(typeof(DeathProtectionEffect));
	}
	
}
