/*
 * A goo blob with base stats plus a physical resistance effect created with 50 and 100.
 */
using UnityEngine;

public class GooBlob : EnemyBase
{
	
	public GooBlob( int _level ) : base( _level )
	{
		name = textManager.GetText( "EnemyName_GooBlob" );
		spriteNumber = 8193;
		Effects.AddEffectInstance( typeof( PhysicalResistEffect ), 
			new PhysicalResistEffect( Effects, 50f, 100 ));
	}
}
