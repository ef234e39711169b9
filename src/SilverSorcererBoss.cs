/// <summary>
/// Defines a two-class sorcerer. Both classes use the same text, sprite and BlueBeadItem drop, deal
/// magic damage, add thirty-three death-protection entries, and fix damage at 999. Only the first
/// halves its base health and holds a ReviveEffect naming the second class. The second keeps base
/// health because it doesn't override SetupLife.
/// </summary>
public class SilverSorcererBoss : EnemyBoss{
	
	public SilverSorcererBoss ( int _level ) : base(_level) {
		name = textManager.GetText( "EnemyBossName_SilverSorcerer" );
		speech = textManager.GetText( "EnemyBossSpeech_SilverSorcerer" );
		spriteNumber = 8199;
		dropItem = new BlueBeadItem();
		Effects.AddEffect( typeof( MagicDamageEffect ) );
		// Calls AddEffect 33 times with the same type. How repeated entries combine depends on the
		// effect list.
		for( int a = 0; a < 33; a++){
			effects.AddEffect( typeof(DeathProtectionEffect) );
		}
		Effects.AddEffectInstance( typeof(ReviveEffect), new ReviveEffect( Effects, new EnemySpawnEvent( typeof(SilverSorcererBoss02)) ) );
	}
	
	protected override void SetupDamage(){
		base.SetupDamage();
		// Overwrites the level-based value with a fixed 999.
		Damage = 999;
	}
	
	protected override void SetupLife(){
		base.SetupLife();
		// Halves with a double factor and truncates, so 101 becomes 50.
		HealthMax = (int)(HealthMax * 0.5);
		Health = HealthMax;
	}
}
/// <summary>
/// Has no revive effect and no SetupLife override, so it keeps the base health.
/// </summary>
public class SilverSorcererBoss02 : EnemyBoss{
	
	public SilverSorcererBoss02 ( int _level ) : base(_level) {
		name = textManager.GetText( "EnemyBossName_SilverSorcerer" );
		speech = textManager.GetText( "EnemyBossSpeech_SilverSorcerer" );
		spriteNumber = 8199;
		dropItem = new BlueBeadItem();
		Effects.AddEffect( typeof( MagicDamageEffect ) );
		for( int a = 0; a < 33; a++){
			effects.AddEffect( typeof(DeathProtectionEffect) );
		}
	}
	
	protected override void SetupDamage(){
		base.SetupDamage();
		Damage = 999;
	}
}
