/*
 * A minotaur with knock-back and a berserker effect that TakeDamage triggers once health is at or
 * below half of max.
 */
using UnityEngine;

public class Minotaur : EnemyBase
{
	
	public Minotaur( int _level ) : base( _level )
	{
		name = textManager.GetText( "EnemyName_Minotaur" );
		spriteNumber = 8200;
        KnockBackEffect kbEffect = new KnockBackEffect(Effects, 50);
        Effects.AddEffectInstance(typeof(KnockBackEffect), kbEffect);
        Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, 0.5f));
	}
    
}
