/*
 * A naga with a weakening strike and health cut to 85 percent.
 */
using UnityEngine;

public class Naga : EnemyBase
{
	
	public Naga( int _level ) : base( _level )
	{
		name = textManager.GetText( "EnemyName_Naga" );
		spriteNumber = 5133;
		Effects.AddEffect( typeof( WeakenStrikeEffect ) );
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		
		// 26 base health becomes 22, and Health is refilled.
		HealthMax = (int)( HealthMax * 0.85f );
		Health = HealthMax;
	}
	
}
