/*
 * Grants 2 bonus experience for killing an enemy of the player's own level that lacks
 * NoExperienceEffect. On real deaths an ExperienceEvent is posted; on simulated ones the predicted
 * experience rises by 2. Both paths use the same test, so the preview matches the outcome. A
 * RemoveBalancedSwordEvent unregisters the handler.
 */
using UnityEngine;

public class BalancedSwordHandler : GameEventHandler
{
    private BalancedSwordItem item;
    
    public BalancedSwordHandler( BalancedSwordItem _item ) : base( 5 )
    {
        this.simulatedTypeList.Add( typeof( EnemyDeathEvent ) );

        this.typeList.Add( typeof( RemoveBalancedSwordEvent ) );
        this.typeList.Add( typeof( EnemyDeathEvent ) );
        
        this.item = _item;
    }
    
    public void ProcessGameEvent( EnemyDeathEvent _event )
    {
        if( !_event.enemy.Effects.CheckEffect( typeof( NoExperienceEffect ) ) && _event.enemy.Level == GameManager.player.Level )
        {
            EventManager.AddEvent( new ExperienceEvent( GameManager.player, _event.enemy, 2, 2 ) );
        }
    }
    
    public void ProcessSimulatedGameEvent( EnemyDeathEvent _event )
    {
        if( !_event.enemy.Effects.CheckEffect( typeof( NoExperienceEffect ) ) && _event.enemy.Level == GameManager.player.Level )
        {
            _event.predictedExperience += 2;
        }
    }
    
    public void ProcessGameEvent( RemoveBalancedSwordEvent _event )
    {
        EventManager.RemoveHandler( this );
    }
}
