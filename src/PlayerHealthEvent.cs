/*
 * Event carrying a player, their health read at construction, a health change and an overheal
 * flag, with storeEvent set to false.
 */
using UnityEngine;

public class PlayerHealthEvent : GameEvent 
{
	public PlayerObject player;
	public int currentHealth;
	public int healthChange;
	public bool overheal;
	
	public PlayerHealthEvent(PlayerObject _player, int _healthChange, bool _overheal)
	{
		player = _player;
		currentHealth = _player.Health;
		healthChange = _healthChange;
		overheal = _overheal;
		
		storeEvent = false;
	}
	
	/// <summary>
	/// Overload without the flag sets overheal to false.
	/// </summary>
	public PlayerHealthEvent(PlayerObject _player, int _healthChange)
	{
		player = _player;
		currentHealth = _player.Health;
		healthChange = _healthChange;
		overheal = false;
		
		storeEvent = false;
	}

    /// <summary>
    /// A change of -3 at 10 health appends " -3 Health (from 10)".
    /// </summary>
    public override string ToString()
    {
        return base.ToString() + " " + healthChange + " Health (from " + currentHealth + ")";
    }
}
