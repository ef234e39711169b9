/// <summary>
/// Creates a flipped-sprite boss that drops a SpoonItem, adds no effects, and has its maximum
/// health fixed.
/// </summary>
public class GoatTowerBoss : EnemyBoss{
	
	public GoatTowerBoss ( int _level ) : base(_level) {
		name = textManager.GetText( "EnemyBossName_GoatTower" );
		speech = textManager.GetText ( "EnemyBossSpeech_GoatTower" );
		spriteNumber = 5120;
		spriteFlip = true;
		dropItem = new SpoonItem();
	}
	
	protected override void SetupLife(){
		base.SetupLife();
		// Overwrites whatever the base computed, so the level passed in has no effect on this
		// value.
		HealthMax = 999;
		Health = HealthMax;
	}
}
