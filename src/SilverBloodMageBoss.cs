/// <summary>
/// Defines a two-class blood mage. The first has blink, a physical resist instance, ten
/// death-protection entries, and a ReviveEffect naming the second class. The second swaps in magic
/// resist and magic damage and drops a different item. Both classes use the same sprite and hue
/// shift and multiply base health by 3.5.
/// </summary>
public class SilverBloodMageBoss : EnemyBoss{
	
	public SilverBloodMageBoss ( int _level ) : base(_level) {
		name = textManager.GetText( "EnemyBossName_SilverBloodMage" );
		speech = textManager.GetText( "EnemyBossSpeech_SilverBloodMage" );
		spriteNumber = 5124;
		hueShift = 0.34f;
		dropItem = new DruidHead();
		Effects.AddEffect( typeof( BlinkEffect ) );
		Effects.AddEffectInstance( typeof( PhysicalResistEffect ), new PhysicalResistEffect( Effects, 50f, 100 ) );
		// Calls AddEffect ten times with the same type, the most of any boss in this file.
		for( int a =0; a < 10; a++){
			effects.AddEffect( typeof(DeathProtectionEffect) );
		}
		// The spawn event names SilverBloodMageBoss02 by type, so the two classes are linked here.
		Effects.AddEffectInstance( typeof(ReviveEffect), new ReviveEffect( Effects, new EnemySpawnEvent( typeof(SilverBloodMageBoss02)) ) );
	}
	
	protected override void SetupLife(){
		base.SetupLife();
		// For example, 100 becomes 350 and 101 becomes 353 (353.5 truncated).
		HealthMax = (int)(HealthMax * 3.5f);
		Health = HealthMax;
	}
}
/// <summary>
/// The second class has no revive effect and drops a VampireSwordItem.
/// </summary>
public class SilverBloodMageBoss02 : EnemyBoss{
	
	public SilverBloodMageBoss02 ( int _level ) : base(_level) {
		name = textManager.GetText( "EnemyBossName_SilverBloodMage" );
		speech = textManager.GetText( "EnemyBossSpeech_SilverBloodMage02" );
		spriteNumber = 5124;
		hueShift = 0.34f;
		dropItem = new VampireSwordItem();
		Effects.AddEffect( typeof( BlinkEffect ) );
		Effects.AddEffectInstance( typeof( MagicResistEffect ), new MagicResistEffect( Effects, 50f, 100 ) );
		Effects.AddEffect( typeof(MagicDamageEffect) );
	}
	
	protected override void SetupLife(){
		base.SetupLife();
		HealthMax = (int)(HealthMax * 3.5f);
		Health = HealthMax;
	}
}
