/// <summary>
/// Builds a boss that drops a MidasGloveItem and strikes first with a curse. It multiplies both
/// damage and health above the base values.
/// </summary>
public class SilverRogueBoss : EnemyBoss{
	
	public SilverRogueBoss ( int _level ) : base(_level) {
		name = textManager.GetText( "EnemyBossName_SilverRogue" );
		speech = textManager.GetText( "EnemyBossSpeech_SilverRogue" );
		spriteNumber = 5134;
		dropItem = new MidasGloveItem();
		hueShift = 0.25f;
		Effects.AddEffect( typeof( FirstStrikeEffect ) );
		Effects.AddEffect( typeof( CurseStrikeEffect ) );
	}
	
	protected override void SetupDamage(){
		base.SetupDamage ();
		// For example, 41 × 1.5 = 61.5, which truncates to 61.
		Damage = (int)( Damage*1.5 );
	}
	protected override void SetupLife(){
		base.SetupLife();
		// For example, 101 × 2.5 = 252.5, which truncates to 252.
		HealthMax = (int)(HealthMax*2.5f);
		Health = HealthMax;
	}
}
