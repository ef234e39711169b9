/*
 * A goat with base damage, magic resistance and health cut to 90 percent.
 */
using UnityEngine;

public class Goat : EnemyBase
{
	
	public Goat( int _level ) : base( _level )
	{
		name = textManager.GetText( "EnemyName_Goat" );
		spriteNumber = 5120;
		Effects.AddEffectInstance( typeof( MagicResistEffect ), 
			new MagicResistEffect( Effects, 25f, 100 ));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		// Truncated, so 26 base health becomes 23, and Health is refilled.
		HealthMax = (int)( HealthMax * 0.9f );
		Health = HealthMax;
	}
	
	
}
