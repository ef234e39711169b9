/// <summary>
/// Builds a boss that drops a PlatemailItem and adds magic damage and retaliation. Both its health
/// and its damage are fixed numbers that replace the level-based values.
/// </summary>
public class SilverFighterBoss : EnemyBoss{
	public SilverFighterBoss ( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyBossName_SilverFighter" );
		speech = textManager.GetText ( "EnemyBossSpeech_SilverFighter" );
		spriteNumber = 8195;
		dropItem = new PlatemailItem();
		Effects.AddEffect( typeof(MagicDamageEffect) );
		Effects.AddEffect( typeof(MagicRetaliationEffect) );
	}
	
	protected override void SetupLife(){
		base.SetupLife();
		HealthMax = 250;
		Health = HealthMax;
	}
	protected override void SetupDamage(){
		base.SetupDamage();
		// Replaces the base result outright, so level has no effect on damage.
		Damage = 125;
	}
}
