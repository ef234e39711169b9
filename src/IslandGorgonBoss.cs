/// <summary>
/// Builds a gorgon boss that drops a GorgonHead. It registers full physical and magic resist
/// instances, first strike, and a death-gaze strike, with one and a half times the base maximum
/// health.
/// </summary>
public class IslandGorgonBoss : EnemyBoss{
	public IslandGorgonBoss ( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyBossName_IslandGorgon" );
		speech = textManager.GetText ( "EnemyBossSpeech_IslandGorgon" );
		spriteNumber = 5132;
		dropItem = new GorgonHead();
		effects.AddEffectInstance( typeof(PhysicalResistEffect), new PhysicalResistEffect( Effects, 100f, 100 ) );
		effects.AddEffectInstance( typeof(MagicResistEffect), new MagicResistEffect( Effects, 100f, 100 ) );
		effects.AddEffect( typeof(FirstStrikeEffect) );
		effects.AddEffectInstance( typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect( effects, 1f ) );
	}
	
	protected override void SetupLife(){
		base.SetupLife();
		// For example, 101 × 1.5 = 151.5, which truncates to 151.
		HealthMax = (int)(HealthMax * 1.5f);
		Health = HealthMax;
	}
}
