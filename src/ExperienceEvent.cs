/*
 * Event carrying a player, the enemy involved, an experience amount and a bonus amount; ToString
 * reports only experience, so 40 xp with a bonus of 10 still prints " Player earns 40 xp.".
 */
using UnityEngine;

public class ExperienceEvent : GameEvent 
{
    public PlayerObject player;
    public EnemyBase enemy;
    public int experience;
    public int bonusExperience;
   
    public ExperienceEvent(PlayerObject _player, EnemyBase _enemy, int _experience, int _bonusExperience) 
	{    
		player = _player;	
        experience = _experience;
        enemy = _enemy;
        bonusExperience = _bonusExperience;
    }  

    /// <summary>
    /// Shorter overload for callers with no bonus; bonusExperience is set to 0.
    /// </summary>
    public ExperienceEvent(PlayerObject _player, EnemyBase _enemy, int _experience) 
	{
		player = _player;
        experience = _experience;
        enemy = _enemy;
        bonusExperience = 0;
    }

    public override string ToString() 
	{
        return base.ToString() + " Player earns " + experience.ToString() + " xp.";
    }
}
