/// <summary>
/// Builds a boss that drops a NagaHead and resists physical and magic hits with instances built
/// from 80f and 100. It trades half its base damage for 2.25 times the base maximum health.
/// </summary>
public class NagaCommanderBoss : EnemyBoss{
	
	public NagaCommanderBoss ( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyBossName_NagaCommander" );
		speech = textManager.GetText ( "EnemyBossSpeech_NagaCommander" );
		spriteNumber = 5133;
		dropItem = new NagaHead();
		Effects.AddEffect( typeof( WeakenStrikeEffect ) );
		Effects.AddEffect( typeof(MagicDamageEffect) );
		Effects.AddEffectInstance( typeof( PhysicalResistEffect ), new PhysicalResistEffect( Effects, 80f, 100 ) );
		Effects.AddEffectInstance( typeof( MagicResistEffect ), new MagicResistEffect( Effects, 80f, 100 ) );
	}
	protected override void SetupLife(){
		base.SetupLife();
		// For example, 100 becomes 225, and Health is refilled to match.
		HealthMax = (int)(HealthMax * 2.25f);
		Health = HealthMax;
	}
	protected override void SetupDamage(){
		base.SetupDamage();
		// For example, 45 × 0.5 = 22.5, which truncates to 22.
		Damage = (int)(Damage * 0.5f);
	}
}
