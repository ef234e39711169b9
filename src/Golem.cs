/*
 * A golem with base stats plus a magic resistance effect created with 50 and 100.
 */
using UnityEngine;

public class Golem : EnemyBase
{
	
	public Golem( int _level ) : base( _level )
	{
		name = textManager.GetText( "EnemyName_Golem" );
		spriteNumber = 8192;
		Effects.AddEffectInstance( typeof( MagicResistEffect ), 
			new MagicResistEffect( Effects, 50f, 100 ));
	}
}
