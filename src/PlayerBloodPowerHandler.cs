/*
 * Temporarily stands in for the regen handlers. While it is added, each reveal costs 1 health and
 * gives twice the mana regen. PreAdditionHook removes and remembers the existing health and mana
 * regen handlers. EndBloodPower removes this handler, clears BloodPowerEffect, puts the remembered
 * handlers back and plays an off animation. It ends when mana is full or health is too low, on a
 * glyph toggle, or on mana burn or poison, which also add a regen handler wrapping the remembered
 * one.
 */
using UnityEngine;

public class PlayerBloodPowerHandler : PlayerManaRegenHandler
{		
	private float healthCounter;
	
	/// <summary>
	/// Kept from PreAdditionHook so EndBloodPower can add them back.
	/// </summary>
	private PlayerHealthRegenHandler oldHealthHandler;
	private PlayerManaRegenHandler oldManaHandler;
	
	public PlayerBloodPowerHandler() : base()
	{
		// Set after the base constructor, so it replaces that constructor's priority.
		priority = 6;
		
		typeList.Add(typeof(PlayerPoisonedEvent));
		typeList.Add(typeof(ToggleBloodPowerGlyphEvent));
	}
	
	public override void PreAdditionHook()
	{
		//Remove the previous handlers
		oldHealthHandler = (PlayerHealthRegenHandler) EventManager.GetHandlerByType(typeof(PlayerHealthRegenHandler));
		if(oldHealthHandler != null)
			EventManager.RemoveHandler(oldHealthHandler);
		
		oldManaHandler = (PlayerManaRegenHandler) EventManager.GetHandlerByType(typeof(PlayerManaRegenHandler));
		if(oldManaHandler != null)
			EventManager.RemoveHandler(oldManaHandler);
		
		//Perform the add
		base.PreAdditionHook();
	}
	
	public override void ProcessGameEvent(RevealEvent _event)
	{
		PlayerObject player = (PlayerObject) PlayerObject.GetPlayer().GetComponent(typeof(PlayerObject));
		
		//Check for exhaust
		if(player.Effects.CheckEffect(typeof(ExhaustEffect)))
		{
			//Unless our health is full
			if(player.Health >= player.HealthMax)
			{
				// Exhaust clears only at full health. Until then each reveal gives nothing.
				player.Effects.RemoveEffect(typeof(ExhaustEffect));
			}
			else
			{
				return;
			}
		}
		
		//Else operate as normal
		int healthDamage = 0;
		
		healthDamage = 1;
		
		
		// A cursed player pays no health.
		if(GameManager.player.Effects.CheckEffect(typeof(CursedEffect)))
			healthDamage = 0;
		
		// Example: at health 1 with a cost of 1, the test 1 < 1 fails, so blood power ends rather
		// than draining the last point. At health 5 with mana below max, the player pays 1 health
		// for 2×ManaRegen.
		if(healthDamage < GameManager.player.Health && player.Mana < player.ManaMax)
		{
			EventManager.AddEvent(new PlayerHealthEvent(player, -healthDamage));
			EventManager.AddEvent(new PlayerManaEvent(player, player.ManaRegen * 2));
			EventManager.AddEvent(new AnimManaRegenEvent(new GridPos(player.GridPosX, player.GridPosY), new GridPos(_event.xGridPos, _event.yGridPos), player.ManaRegen * 2, .01f));
		}
		else //Otherwise, return to normal!
		{
			if(player.Health < player.HealthMax && _event.regenPlayer)
			{
				// Example: level 3 with HealthRegen 0.5 heals Mathf.Round(1.5) = 2.
				EventManager.AddEvent(new PlayerHealthEvent(player, (int) Mathf.Round(player.Level * player.HealthRegen)));
				
				if(player.HealthRegen > 0.0f)
					EventManager.AddEvent(new AnimHealthRegenEvent(new GridPos(player.GridPosX, player.GridPosY), new GridPos(_event.xGridPos, _event.yGridPos), (int) Mathf.Max(1.0f, player.HealthRegen), .1f) );
			}
			
			// This reveal still gets normal mana regen before blood power ends.
			EventManager.AddEvent(new PlayerManaEvent(player, player.ManaRegen));
			
			EndBloodPower();
		}
	}
	
	public virtual void ProcessGameEvent(ToggleBloodPowerGlyphEvent _event)
	{
		EndBloodPower();
	}
	
	
	public override void ProcessGameEvent(PlayerManaBurnedEvent _event)
	{
		EndBloodPower();

		// The remembered mana handler is wrapped in a burned-regen handler, which is added after
		// the plain one is restored.
		EventManager.AddHandler(new PlayerManaBurnedRegenHandler(oldManaHandler));
	}
	
	public virtual void ProcessGameEvent(PlayerPoisonedEvent _event)
	{
		EndBloodPower();
		
		EventManager.AddHandler(new PlayerPoisonedRegenHandler(oldHealthHandler));
	}
	
	private void EndBloodPower()
	{
		// Removed first so the handlers it replaced can be added back.
		EventManager.RemoveHandler(this);
		
		//Remove the effect!
		PlayerObject.GetPlayer().Effects.RemoveEffect(typeof(BloodPowerEffect));
		
		//Re-add the original handlers
		EventManager.AddHandler(oldManaHandler);
		EventManager.AddHandler(oldHealthHandler);
		
		EventManager.AddEvent(new AnimBloodPowerOffEvent(new GridPos(PlayerObject.GetPlayer().GridPosX, PlayerObject.GetPlayer().GridPosY), .01f));

	}
}
