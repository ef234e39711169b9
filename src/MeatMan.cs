/*
 * A meat man with doubled health and damage cut to 65 percent.
 */
using UnityEngine;

public class MeatMan : EnemyBase
{
	
	public MeatMan( int _level ) : base( _level )
	{
		name = textManager.GetText( "EnemyName_MeatMan" );
		spriteNumber = 5122;
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		
		// 26 base health becomes 52, and Health is refilled.
		HealthMax = (int)(HealthMax * 2.0f );
		Health = HealthMax;
	}
	
	protected override void SetupDamage()
	{
		base.SetupDamage();
		
		Damage = (int)(Damage * 0.65f);
	}
}
