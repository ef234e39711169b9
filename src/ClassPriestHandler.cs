/*
 * Health potions fully heal. The real event adds all missing health, and the simulated event
 * previews a final health equal to HealthMax.
 */
using UnityEngine;
using Archetypes;

public class ClassPriestHandler : GameEventHandler
{
	public ClassPriestHandler() : base(15)
	{
        simulatedTypeList.Add(typeof(QuaffHealthPotionEvent));
		typeList.Add(typeof(QuaffHealthPotionEvent));
	}

	#region Game Events

    public void ProcessGameEvent(QuaffHealthPotionEvent _event)
    {
        // Missing health, e.g. 12 of 30 health adds 18.
        int healthToAdd = _event.player.HealthMax - _event.player.Health;
        _event.player.AddHealth(healthToAdd, false);
    }

    public void ProcessSimulatedGameEvent(QuaffHealthPotionEvent _event)
    {
        _event.finalPlayerHealth = _event.player.HealthMax;
    }

	#endregion

}
