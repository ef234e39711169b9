/// <summary>
/// Builds a boss that drops a MagePlateItem and holds a life-steal instance built with 0.99f, with
/// doubled base health.
/// </summary>
public class SilverWizardBoss : EnemyBoss{
	
	public SilverWizardBoss ( int _level ) : base(_level) {
		name = textManager.GetText( "EnemyBossName_SilverWizard" );
		speech = textManager.GetText( "EnemyBossSpeech_SilverWizard" );
		spriteNumber = 5124;
		dropItem = new MagePlateItem();
		Effects.AddEffectInstance( typeof( LifeStealEffect ), new LifeStealEffect( Effects, 0.99f ) );
	}
	protected override void SetupLife(){
		base.SetupLife();
		// Integer doubling, so 100 becomes 200.
		HealthMax = HealthMax*2;
		Health = HealthMax;
	}
}
