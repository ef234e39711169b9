/// <summary>
/// Builds an undead, life-stealing boss that deals magic damage. It sets no hue shift or drop item
/// here and has four times the base maximum health.
/// </summary>
public class GG_FindVampBoss : EnemyBoss{
	public GG_FindVampBoss ( int _level ) : base(_level) {
		name = textManager.GetText( "EnemyName_GlowingGuardianBoss_Name" );
		speech = textManager.GetText( "EnemyName_GlowingGuardianBoss_Speech" );
		spriteNumber = 5126;
		Effects.AddEffect( typeof(UndeadEffect) );
		Effects.AddEffect( typeof(LifeStealEffect) );
		Effects.AddEffect( typeof(MagicDamageEffect) );
	}
	
	protected override void SetupLife(){
		base.SetupLife();
		// This is integer multiplication, so no cast is needed. For example, 90 becomes 360.
		HealthMax = HealthMax*4;
		Health = HealthMax;
	}
}
