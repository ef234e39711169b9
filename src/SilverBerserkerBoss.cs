/// <summary>
/// Creates a boss that is marked as having already spoken, drops a WhurrSwordItem, and adds magic
/// damage and blink. It triples health and multiplies damage by 1.5.
/// </summary>
public class SilverBerserkerBoss : EnemyBoss{
	public SilverBerserkerBoss ( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyBossName_SilverBerserker" );
		speech = textManager.GetText ( "EnemyBossSpeech_SilverBerserker" );
		spriteNumber = 5124;
		dropItem = new WhurrSwordItem();
		hasSpoken = true;
		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(BlinkEffect));
	}
	protected override void SetupLife(){
		base.SetupLife();
		HealthMax = HealthMax*3;
		Health = HealthMax;
	}
	
	protected override void SetupDamage(){
		base.SetupDamage ();
		// For example, 41 × 1.5 = 61.5, which truncates to 61.
		Damage = (int)( Damage*1.5 );
	}
}
