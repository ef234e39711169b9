/// <summary>
/// Builds an undead boss that drops a StoneSigilItem and has ten times the base maximum health.
/// </summary>
public class SilverPriestBoss : EnemyBoss{
	
	public SilverPriestBoss ( int _level ) : base(_level) {
		name = textManager.GetText( "EnemyBossName_SilverPriest" );
		speech = textManager.GetText( "EnemyBossSpeech_SilverPriest" );
		spriteNumber = 5121;
		dropItem = new StoneSigilItem();
		Effects.AddEffect( typeof(UndeadEffect) );
	}
	
	protected override void SetupLife(){
		base.SetupLife();
		// Uses integer multiplication, so 100 becomes 1000 with no truncation.
		HealthMax = HealthMax *10;
		Health = HealthMax;
	}
}
