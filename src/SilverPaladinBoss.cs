/// <summary>
/// Builds a boss that drops an AgnosticItem, has magic damage, mana burn and a 75f magic resist
/// instance, and has doubled base health.
/// </summary>
public class SilverPaladinBoss : EnemyBoss{
	
	public SilverPaladinBoss ( int _level ) : base(_level) {
		name = textManager.GetText( "EnemyBossName_SilverPaladin" );
		speech = textManager.GetText( "EnemyBossSpeech_SilverPaladin" );
		spriteNumber = 8197;
		hueShift = 0.4f;
		dropItem = new AgnosticItem();
		Effects.AddEffect( typeof( MagicDamageEffect ) );
		Effects.AddEffect( typeof( ManaBurnStrikeEffect ) );
		Effects.AddEffectInstance( typeof(MagicResistEffect), new MagicResistEffect( Effects, 75f, 100 ) );
	}
	
	protected override void SetupLife(){
		base.SetupLife();
		// For example, 100 becomes 200, and Health is refilled to match.
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}
}
