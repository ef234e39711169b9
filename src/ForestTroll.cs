/*
 * A forest troll on the troll sprite with a hue shift, cowardly retreat, fast regeneration and
 * magic resistance, with base health and damage cut to 85 percent.
 */
using UnityEngine;

public class ForestTroll : EnemyBase
{
	
	public ForestTroll( int _level ) : base( _level )
	{
		name = textManager.GetText( "EnemyName_ForestTroll" );
		spriteNumber = 8194;
		hueShift = 0.17f;
		Effects.AddEffect( typeof( CowardlyEffect ) );
		Effects.AddEffect( typeof( FastRegenEffect ) );
		Effects.AddEffectInstance( typeof( MagicResistEffect ), 
			new MagicResistEffect( Effects, 25f, 100 ));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		
		// The 1.0 multiplier keeps base health; Health is refilled to the max.
		HealthMax = (int)(HealthMax * 1.0f);
		Health = HealthMax;
	}
	
	protected override void SetupDamage()
	{
		base.SetupDamage();
		// Truncated, so 12 base damage becomes 10.
		Damage = (int)(Damage * 0.85f);
	}
	
	
}
