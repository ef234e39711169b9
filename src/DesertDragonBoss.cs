/// <summary>
/// Builds a dragon boss that drops a DragonSpawnHead and registers three effects by type. It then
/// triples the maximum health the base class computes.
/// </summary>
public class DesertDragonBoss : EnemyBoss{
	public DesertDragonBoss ( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyBossName_DesertDragon" );
		speech = textManager.GetText ( "EnemyBossSpeech_DesertDragon" );
		spriteNumber = 8197;
		hueShift = 0.2f;
		dropItem = new DragonSpawnHead();
		Effects.AddEffect( typeof(MagicDamageEffect) );
		Effects.AddEffect( typeof(MagicRetaliationEffect) );
		Effects.AddEffect( typeof(CurseStrikeEffect) );
	}
	
	protected override void SetupLife(){
		base.SetupLife();
		// For example, 150 becomes 450. Health is refilled on the next line so the fight starts at
		// full.
		HealthMax = (int)(HealthMax * 3f);
		Health = HealthMax;
	}
}
