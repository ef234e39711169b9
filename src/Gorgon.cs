/*
 * A gorgon that strikes first, carries a death gaze strike effect created with 0.5, and has health
 * cut to 90 percent.
 */
using UnityEngine;

public class Gorgon : EnemyBase
{
	
	public Gorgon( int _level ) : base( _level )
	{
		name = textManager.GetText( "EnemyName_Gorgon" );
		spriteNumber = 5132;
		effects.AddEffect( typeof( FirstStrikeEffect ) );
		effects.AddEffectInstance( typeof( DeathGazeStrikeEffect ), new DeathGazeStrikeEffect( effects, 0.5f ) );
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		
		// 26 base health becomes 23, and Health is refilled.
		HealthMax = (int)(HealthMax * 0.9f);
		Health = HealthMax;
	}
	
}
