/*
 * Awards experience for enemy kills and petrifications, adds it to the player, and queues
 * level-ups. An EnemyDeathEvent works out an amount and queues an ExperienceEvent. The
 * ExperienceEvent adds that amount and, once the threshold is reached, queues one LevelUpEvent at
 * the end of the queue. The LevelUpEvent raises stats, grows the threshold and feeds the overflow
 * back as a new ExperienceEvent. nextLevelExperience and levelupPending are state shared across
 * these calls, and a simulated path predicts experience without changing anything.
 */
using UnityEngine;

public class ExperienceHandler : GameEventHandler 
{ 
    /// <summary>
    /// Running threshold that starts at 5 and grows by 5 with each level-up that gets applied. It
    /// is copied to player.ExpNextLevel.
    /// </summary>
    private int nextLevelExperience; 

    /// <summary>
    /// While set, experience keeps adding up but no second LevelUpEvent is queued. It is cleared
    /// whenever a LevelUpEvent is processed, even one that changes nothing.
    /// </summary>
    private bool levelupPending; 

    public ExperienceHandler()
        : base(5)
    { 
        nextLevelExperience = 5; 

        // Only enemy deaths have a simulated handler, which predicts the experience a kill would
        // give.
        simulatedTypeList.Add(typeof(EnemyDeathEvent));
        
        typeList.Add(typeof(EnemyDeathEvent)); 
        typeList.Add(typeof(EnemyPetrifyEvent)); 
        typeList.Add(typeof(ExperienceEvent)); 
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(ChangeLevelNumberEvent));
    } 

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        int experience = _event.enemy.Level; 

        if (experience > _event.player.Level) 
        { 
            int levelDiff = experience - _event.player.Level; 

            // Example: enemy level 5 and player level 2 give levelDiff 3, so experience is 5 + 2 +
            // 3*2 = 13. A difference of 1 adds just 2.
            experience += 2 + (levelDiff * (levelDiff - 1)); 
        } 

        if (_event.player.Effects.CheckEffect(typeof(PetrifyExperienceEffect))) 
        { 
            // Adds half, rounded down, so 13 becomes 19.
            experience += (int)System.Math.Floor((double)experience / 2); 

            // The bonus is used up only by an enemy that gives experience, so killing a
            // no-experience enemy leaves it for the next kill.
            if(!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
                _event.player.Effects.RemoveEffect(typeof(PetrifyExperienceEffect)); 
        } 

        if (_event.player.Effects.CheckEffect(typeof(LearningEffect))) 
        {
            LearningEffect learningEffect = _event.player.Effects.GetEffectInstance(typeof(LearningEffect)) as LearningEffect; 
            experience += learningEffect.EffectCount; 
        } 

        if (_event.enemy.Effects.CheckEffect(typeof(SlowedEffect))) 
        { 
            experience += 1; 
        } 

		int monsterLevelOverExp = experience - _event.enemy.Level;

        // No NoExperienceEffect check is made here, because the ExperienceEvent handler drops
        // experience from such enemies.
        EventManager.AddEvent(new ExperienceEvent(_event.player, _event.enemy, experience, monsterLevelOverExp)); 
    }

    public virtual void ProcessSimulatedGameEvent(EnemyDeathEvent _event)
    {
        int experience = _event.enemy.Level; 

        if (experience > _event.player.Level) 
        { 
            int levelDiff = experience - _event.player.Level; 

            experience += 2 + (levelDiff * (levelDiff - 1)); 
        } 

        if (_event.player.Effects.CheckEffect(typeof(PetrifyExperienceEffect))) 
        { 
            experience += (int)System.Math.Floor((double)experience / 2); 
        } 

        if (_event.player.Effects.CheckEffect(typeof(LearningEffect))) 
        {
            LearningEffect learningEffect = _event.player.Effects.GetEffectInstance(typeof(LearningEffect)) as LearningEffect; 
            experience += learningEffect.EffectCount; 
        } 

        if (_event.enemy.Effects.CheckEffect(typeof(SlowedEffect))) 
        { 
            experience += 1; 
        } 

        if (!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            // Adds to any prediction already on the event and leaves PetrifyExperienceEffect in
            // place, so predicting never uses up the bonus.
            _event.predictedExperience += experience; 
            EventManager.AddSimulatedEvent(new ExperienceEvent(_event.player, _event.enemy, _event.predictedExperience));
        }
    }

    public virtual void ProcessGameEvent(EnemyPetrifyEvent _event)
    { 
        _event.player.Effects.AddEffectInstance(typeof(PetrifyExperienceEffect), new PetrifyExperienceEffect(_event.player.Effects, 1)); 
        
        if(_event.enemy.Effects.CheckEffect(typeof(SlowedEffect)) && !_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
            EventManager.AddEvent(new ExperienceEvent(_event.player, _event.enemy, 1, 1)); 
    } 

    public virtual void ProcessGameEvent(ExperienceEvent _event)
    { 
        //If the source of the experience can't yield, don't accept the exp
        if(_event.enemy != null && _event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
            return; 

        _event.player.Experience = _event.player.Experience + _event.experience; 
        _event.player.TotalExperience = _event.player.TotalExperience + _event.experience;

        // A level-up is queued only when the threshold is reached and no level-up is already
        // pending.
        if (_event.player.Experience >= _event.player.ExpNextLevel && !levelupPending)
        { 
            // Example: Experience 12 and ExpNextLevel 10 give extra 2. TotalExperience drops by 2
            // because those 2 return through the ExperienceEvent the LevelUpEvent queues and are
            // counted again then.
            int extraExperience = _event.player.Experience - _event.player.ExpNextLevel; 
            _event.player.Experience = 0; 
            _event.player.TotalExperience -= extraExperience;

            // Queued at the end, so events already waiting run before the level-up.
            EventManager.AddEventAtEndOfQueue(new LevelUpEvent(_event.player, _event.player.Level + 1, extraExperience ));

            levelupPending = true; 
        } 
    } 

    public virtual void ProcessGameEvent(LevelUpEvent _event)
    { 

        // A level-up whose target level has already been reached only clears levelupPending.
        if (_event.player.Level < _event.level) 
        {
            PlayerObject player = _event.player;
            // From level 10 on, the level and stats stop rising, yet the threshold still grows and
            // the regen, animation and overflow experience still follow.
            if (player.Level < 10)
            {
                player.Level += 1; 
                player.BaseDamage += 5; 
                player.HealthMax += 10 + player.HealthBonus; 
            }
            nextLevelExperience += 5; 
            player.ExpNextLevel = nextLevelExperience; 

            if (player.Class.GetType() == typeof(ClassFighter)) 
            { 
                // Example: a threshold of 20 becomes 18 for fighters. nextLevelExperience itself
                // is not reduced, so the discount does not build up over levels.
                player.ExpNextLevel = Mathf.FloorToInt(player.ExpNextLevel - (player.ExpNextLevel * 0.1f)); 
            } 

            EventManager.AddEvent(new PlayerFullRegenEvent(player)); 
            EventManager.AddEvent(new AnimLevelUpEvent(player.GridPosX, player.GridPosY, .1f)); 
            EventManager.AddEvent(new AudioLevelUpEvent(0));

            // Allow player to keep the experience they've gained here
            EventManager.AddEvent(new ExperienceEvent(player, null, _event.extraExperience));
        }
        levelupPending = false; 
    }

    public virtual void ProcessGameEvent(ChangeLevelNumberEvent _event)
    {
        _event.player.Level = _event.level;
        // Sets the raw running threshold, without the fighter discount.
        _event.player.ExpNextLevel = nextLevelExperience;

        // A zero-experience event reruns the threshold check against the new level and threshold,
        // which may queue a level-up.
        EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 0));
    }
}
