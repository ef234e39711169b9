/*
 * A goblin that strikes first, with damage raised by 20 percent.
 */
using UnityEngine;

public class Goblin : EnemyBase
{
	
	public Goblin( int _level ) : base( _level )
	{
		name = textManager.GetText( "EnemyName_Goblin" );
		spriteNumber = 5123;
		effects.AddEffect( typeof( FirstStrikeEffect ) );
	}
	
	protected override void SetupDamage()
	{
		base.SetupDamage();
		
		// 12 base damage becomes 14 after truncation.
		Damage = (int)(Damage * 1.2f);
		
	}
	
}
