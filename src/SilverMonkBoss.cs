/// <summary>
/// Builds a boss that drops a CorrosiveGloveItem and has only a weakening strike. It has five times
/// the base health and reduced damage.
/// </summary>
public class SilverMonkBoss : EnemyBoss{
	
	public SilverMonkBoss ( int _level ) : base(_level) {
		name = textManager.GetText( "EnemyBossName_SilverMonk" );
		speech = textManager.GetText( "EnemyBossSpeech_SilverMonk" );
		spriteNumber = 5122;
		dropItem = new CorrosiveGloveItem();
		Effects.AddEffect( typeof( WeakenStrikeEffect ) );
	}
		
	protected override void SetupLife(){
		base.SetupLife();
		HealthMax = (int)(HealthMax * 5f);
		Health = HealthMax;
	}
	
	protected override void SetupDamage(){
		base.SetupDamage();
		// For example, 40 × 0.65 = 26, and 41 becomes 26 (26.65 truncated).
		Damage = (int)(Damage*0.65f);
	}
}
