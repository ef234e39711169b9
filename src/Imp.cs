/*
 * An imp that blinks to a teleport cell after surviving a hit, with health cut to 80 percent.
 */
using UnityEngine;

public class Imp : EnemyBase
{
	
	public Imp( int _level ) : base( _level )
	{
		name = textManager.GetText( "EnemyName_Imp" );
		spriteNumber = 8196;
		Effects.AddEffect( typeof( BlinkEffect ) );
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		
		// 26 base health becomes 20, and Health is refilled.
		HealthMax = (int)( HealthMax * 0.8 );
		Health = HealthMax;
		
	}
	
	
}
