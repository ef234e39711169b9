/// <summary>
/// Sets up a boss with localized name and speech, a sprite, a hue shift and five effects, then
/// reduces the damage the base class computes by a fifth.
/// </summary>
public class CursedShadeBoss : EnemyBoss{
	
	public CursedShadeBoss ( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyBossName_CursedShade" );
		speech = textManager.GetText ( "EnemyBossSpeech_CursedShade" );
		spriteNumber = 8198;
		hueShift = 0.5f;
		dropItem = null;
		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(LifeStealEffect));
		Effects.AddEffect(typeof(BlinkEffect));
		Effects.AddEffectInstance( typeof(PhysicalResistEffect), new PhysicalResistEffect( Effects, 60f, 100 ) );
		Effects.AddEffectInstance( typeof(MagicResistEffect), new MagicResistEffect( Effects, 60f, 100 ) );
	}
	protected override void SetupDamage(){
		base.SetupDamage ();
		// The cast truncates after scaling, so 13 becomes 10 (13 × 0.8 = 10.4) and 50 becomes 40.
		Damage = (int)( Damage*0.8f );
	}
}
