/*
 * Event carrying a player, a new level and an extraExperience amount; ToString matches
 * ChangeLevelNumberEvent's text, so level 5 adds " Player is now Level 5".
 */
using UnityEngine;

public class LevelUpEvent : GameEvent 
{
    public PlayerObject player;
    public int level;
    public int extraExperience;

    public LevelUpEvent(PlayerObject _player, int _level, int _extraExperience) 
	{
		player = _player;
        level = _level;
        extraExperience = _extraExperience;
    }

    public override string ToString() 
	{
        return base.ToString() + " Player is now Level " + level;
    }
}
