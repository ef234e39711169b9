/*
 * Event carrying the player who drank a blood pool; ToString appends a fixed message.
 */
using UnityEngine;

public class PlayerDrinkBloodpoolEvent : GameEvent 
{
	public PlayerObject player;
	
	public PlayerDrinkBloodpoolEvent(PlayerObject _player)
	{
		player = _player;
	}

    public override string ToString()
    {
        return base.ToString() + " Player drank a blood pool ";
    }
}
