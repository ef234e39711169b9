/*
 * On every enemy death, gives the player one mana unless the enemy has NoExperienceEffect or the
 * player has ManaBurnEffect.
 */
using UnityEngine;

public class BlueBeadHandler : GameEventHandler
{
    public BlueBeadHandler() : base( 5 )
    {
        this.typeList.Add( typeof( EnemyDeathEvent ) );
    }

    public void ProcessGameEvent( EnemyDeathEvent _event )
    {
        if (!_event.enemy.Effects.CheckEffect(typeof( NoExperienceEffect ) ) && !_event.player.Effects.CheckEffect(typeof(ManaBurnEffect) ) )
        {
            _event.player.AddMana( 1 );
        }
    }
}
