/// <summary>
/// Builds a dragon boss that drops a DragonShieldItem, deals magic damage, retaliates, and has six
/// times the base maximum health.
/// </summary>
public class DragonIsleBoss : EnemyBoss{
	
	public DragonIsleBoss ( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyBossName_DragonIsle" );
		speech = textManager.GetText ( "EnemyBossSpeech_DragonIsle" );
		spriteNumber = 8197;
		hueShift = 0.4f;
		dropItem = new DragonShieldItem();
		Effects.AddEffect( typeof(MagicDamageEffect) );
		Effects.AddEffect( typeof(MagicRetaliationEffect) );
	}
	
	protected override void SetupLife(){
		base.SetupLife();
		// For example, 120 becomes 720. Health then matches the new maximum.
		HealthMax = (int)(HealthMax * 6f);
		Health = HealthMax;
	}
}
