/*
 * Each level-up takes 2 off the player's BaseDamage, so this class's base damage drops as it
 * levels.
 */
using UnityEngine;
using Archetypes;

public class ClassMonkHandler : GameEventHandler
{
	public ClassMonkHandler() : base(15)
	{
		typeList.Add(typeof(LevelUpEvent));
	}

	#region Game Events

    public void ProcessGameEvent(LevelUpEvent _event)
    {
         // remove flat 2 damage per level
         _event.player.BaseDamage -= 2;
    }

	#endregion

}
