/// <summary>
/// Defines five Namtar bosses that share a hue shift and a null drop item. The first two use one
/// sprite and the last three another. Each constructor sets text and display fields, then registers
/// its effects, using instances where an effect takes values such as resist amounts or a berserker
/// factor. SetupLife in each class scales the base maximum health by a per-class factor and then
/// refills Health. Only the fifth class changes damage; the second overrides SetupDamage without
/// changing the base result.
/// </summary>
public class NamtarBoss1 : EnemyBoss{
	
	public NamtarBoss1 ( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyBossName_NamtarBoss1" );
		speech = textManager.GetText ( "EnemyBossSpeech_NamtarBoss1" );
		spriteNumber = 5124;
		hueShift = 0.5f;
		dropItem = null;
		// The magic resist instance is built from 50f and 100.
		Effects.AddEffectInstance( typeof(MagicResistEffect), new MagicResistEffect( Effects, 50f, 100 ) );
		Effects.AddEffect( typeof(MagicDamageEffect) );
		Effects.AddEffect( typeof( PoisonStrikeEffect ) );
		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
	}
	/// <summary>
	/// For example, 100 becomes 200.
	/// </summary>
	protected override void SetupLife(){
		base.SetupLife();
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}
}
/// <summary>
/// Combines magic damage with weakening, corrosive and curse strikes, all added by type.
/// </summary>
public class NamtarBoss2 : EnemyBoss{
	
	public NamtarBoss2 ( int _level ) : base(_level) {
		// Reads the NamtarBoss1 name key, as do the next three classes, so all five show the same
		// name while their speech keys differ.
		name = textManager.GetText ( "EnemyBossName_NamtarBoss1" );
		speech = textManager.GetText ( "EnemyBossSpeech_NamtarBoss2" );
		spriteNumber = 5124;
		hueShift = 0.5f;
		dropItem = null;
		Effects.AddEffect( typeof(MagicDamageEffect));
		Effects.AddEffect( typeof( WeakenStrikeEffect));
		Effects.AddEffect( typeof(CorrosiveEffect));
		Effects.AddEffect(typeof(CurseStrikeEffect));
	}
	protected override void SetupLife(){
		base.SetupLife();
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}
	
	protected override void SetupDamage(){
		// Only calls the base, so damage is exactly what the base class computes for the level.
		base.SetupDamage();
	}
}
/// <summary>
/// Has a 75f physical resist instance, fast regeneration and the undead effect, with 1.5 times the
/// base health.
/// </summary>
public class NamtarBoss3 : EnemyBoss{
	
	public NamtarBoss3 ( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyBossName_NamtarBoss1" );
		speech = textManager.GetText ( "EnemyBossSpeech_NamtarBoss3" );
		spriteNumber = 5126;
		hueShift = 0.5f;
		dropItem = null;
		Effects.AddEffectInstance( typeof( PhysicalResistEffect ), new PhysicalResistEffect( Effects, 75f, 100 ) );
		Effects.AddEffect( typeof( FastRegenEffect ) );
		Effects.AddEffect(typeof(UndeadEffect));
	}
	protected override void SetupLife(){
		base.SetupLife();
		// For example, 101 × 1.5 = 151.5, which truncates to 151.
		HealthMax = (int)(HealthMax * 1.5f);
		Health = HealthMax;
	}
}
/// <summary>
/// Pairs the cowardly effect with magic retaliation, a berserker instance with a 0.5f factor, and
/// undead.
/// </summary>
public class NamtarBoss4 : EnemyBoss{
	
	public NamtarBoss4 ( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyBossName_NamtarBoss1" );
		speech = textManager.GetText ( "EnemyBossSpeech_NamtarBoss4" );
		spriteNumber = 5126;
		hueShift = 0.5f;
		dropItem = null;
		Effects.AddEffect( typeof( CowardlyEffect ) );
		Effects.AddEffect( typeof( MagicRetaliationEffect ) );
		// The 0.5f factor is the only thing distinguishing this berserker setup from the fifth
		// class's 0.75f.
		Effects.AddEffectInstance( typeof( BerserkerEffect ), new BerserkerEffect( Effects, 0.5f ) );
		Effects.AddEffect(typeof(UndeadEffect));
	}
	protected override void SetupLife(){
		base.SetupLife();
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}
}
/// <summary>
/// Adds three separate DeathProtectionEffect entries with magic damage and a berserker instance
/// built with 0.75f. It halves damage and scales health by 1.5.
/// </summary>
public class NamtarBoss5 : EnemyBoss{
	
	public NamtarBoss5 ( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyBossName_NamtarBoss1" );
		speech = textManager.GetText ( "EnemyBossSpeech_NamtarBoss5" );
		spriteNumber = 5126;
		hueShift = 0.5f;
		dropItem = null;
		Effects.AddEffect( typeof( CowardlyEffect ) );
		// The three identical calls are written out rather than looped, unlike the five- and
		// ten-iteration loops in other bosses.
		effects.AddEffect(typeof(DeathProtectionEffect));
		effects.AddEffect(typeof(DeathProtectionEffect));
		effects.AddEffect(typeof(DeathProtectionEffect));
		Effects.AddEffect( typeof( MagicDamageEffect ) );
		Effects.AddEffectInstance( typeof( BerserkerEffect ), new BerserkerEffect( Effects, 0.75f ) );
		Effects.AddEffect(typeof(UndeadEffect));
	}
	protected override void SetupDamage(){
		base.SetupDamage();
		// Multiplies by the double 0.5 before the cast, so 45 becomes 22.
		Damage = (int)(Damage*0.5);
	}
	protected override void SetupLife(){
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1.5f);
		Health = HealthMax;
	}
}
