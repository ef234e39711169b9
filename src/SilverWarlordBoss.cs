/// <summary>
/// Builds a boss that drops a TriSwordItem, has a death-gaze strike instance built with 1f, and has
/// 2.5 times the base health.
/// </summary>
public class SilverWarlordBoss : EnemyBoss{
	
	public SilverWarlordBoss ( int _level ) : base(_level) {
		name = textManager.GetText( "EnemyBossName_SilverWarlord" );
		speech = textManager.GetText( "EnemyBossSpeech_SilverWarlord" );
		spriteNumber = 5120;
		hueShift = 0.75f;
		dropItem = new TriSwordItem();
		effects.AddEffectInstance( typeof( DeathGazeStrikeEffect ), new DeathGazeStrikeEffect( effects, 1f ) );
	}
	
	protected override void SetupLife(){
		base.SetupLife();
		// For example, 101 × 2.5 = 252.5, which truncates to 252.
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
