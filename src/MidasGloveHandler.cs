using UnityEngine;

/// <summary>
/// Handles actual artifact after simulation.
/// </summary>
public class MidasGloveHandler : GameEventHandler
{
    /// <summary>
    /// Constructor.
    /// </summary>
    public MidasGloveHandler() : base(5)
    {
        typeList.Add(typeof(EnemyDeathEvent));
    }

    /// <summary>
    /// This function handles when an enemy dies.
    /// </summary>
    /// <param name="_event">an EnemyDeathEvent</param>
    public void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Enemies with NoExperienceEffect give no gold; others give 1.
        if (!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
        {
            EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 1));
        }
    }
}
