/*
 * An ice troll on the troll sprite with a hue shift, cowardly retreat, magic damage and resistance
 * to both damage kinds, with damage cut to 65 percent.
 */
using UnityEngine;

public class IceTroll : EnemyBase
{
	
	public IceTroll( int _level ) : base( _level )
	{
		name = textManager.GetText( "EnemyName_IceTroll" );
		spriteNumber = 8194;
		
		hueShift = 0.5f;
		Effects.AddEffect( typeof( CowardlyEffect ) );
		// Makes CalcDamage use the player's magic resistance instead of physical.
		Effects.AddEffect( typeof( MagicDamageEffect ) );
		
		
		Effects.AddEffectInstance( typeof( PhysicalResistEffect ), 
			new PhysicalResistEffect( Effects, 50f, 100 ));
		
		Effects.AddEffectInstance( typeof( MagicResistEffect ), 
			new MagicResistEffect( Effects, 50f, 100 ));
		
	}
	
	protected override void SetupDamage()
	{
		base.SetupDamage();
		// 12 base damage becomes 7.
		Damage = (int)(Damage * 0.65f);
	}
	
	
}
