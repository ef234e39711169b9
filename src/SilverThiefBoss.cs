/// <summary>
/// Builds a boss with no effects that drops a BalancedSwordItem and has triple the base maximum
/// health.
/// </summary>
public class SilverThiefBoss : EnemyBoss{
	
	public SilverThiefBoss ( int _level ) : base(_level) {
		name = textManager.GetText( "EnemyBossName_SilverThief" );
		speech = textManager.GetText( "EnemyBossSpeech_SilverThief" );
		spriteNumber = 8199;
		dropItem = new BalancedSwordItem();
	}
	
	protected override void SetupLife(){
		base.SetupLife();
		// For example, 100 becomes 300, and Health then matches it.
		HealthMax = (int)(HealthMax * 3f);
		Health = HealthMax;
	}
}
