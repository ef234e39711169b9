/// <summary>
/// Defines five demon bosses that share one sprite, one hue shift and a null drop item. They differ
/// only in their text keys and the effects each one registers. Each constructor sets display fields
/// first and then adds effects: by type when no arguments are needed, and as a prebuilt instance
/// when the effect takes constructor values. Every class overrides SetupLife only to take the base
/// maximum health and refill current health to it. Its 1f factor leaves the value as the base
/// computed it.
/// </summary>
public class DemonBoss1 : EnemyBoss{
	
	public DemonBoss1 ( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyBossName_DemonBoss1" );
		speech = textManager.GetText ( "EnemyBossSpeech_DemonBoss1" );
		spriteNumber = 8195;
		hueShift = 0.4f;
		dropItem = null;
		Effects.AddEffect( typeof(PoisonStrikeEffect));
		Effects.AddEffect( typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(FirstStrikeEffect));
	}
	protected override void SetupLife(){
		base.SetupLife();
		// Multiplying by 1f and casting back keeps the base value, so 180 stays 180. Changing the
		// factor here scales only this boss.
		HealthMax = (int)(HealthMax * 1f);
		// Health is assigned after the maximum is final so the boss starts full. If this line
		// moved above the scaling, Health would keep the unscaled value.
		Health = HealthMax;
	}
}
/// <summary>
/// Its death-gaze effect is added as an instance because it carries a 1f argument, which the
/// by-type AddEffect call has no way to pass.
/// </summary>
public class DemonBoss2 : EnemyBoss{
	
	public DemonBoss2 ( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyBossName_DemonBoss2" );
		speech = textManager.GetText ( "EnemyBossSpeech_DemonBoss2" );
		spriteNumber = 8195;
		hueShift = 0.4f;
		dropItem = null;
		effects.AddEffectInstance( typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect( effects, 1f ) );
		Effects.AddEffect(typeof( ManaBurnStrikeEffect ) );
		Effects.AddEffect(typeof(CurseStrikeEffect) );
	}
	protected override void SetupLife(){
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1f);
		Health = HealthMax;
	}
}
/// <summary>
/// Registers only two effects by type, with no resist instance.
/// </summary>
public class DemonBoss3 : EnemyBoss{
	
	public DemonBoss3 ( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyBossName_DemonBoss3" );
		speech = textManager.GetText ( "EnemyBossSpeech_DemonBoss3" );
		spriteNumber = 8195;
		hueShift = 0.4f;
		dropItem = null;
		Effects.AddEffect(typeof(MagicRetaliationEffect) );
		Effects.AddEffect( typeof(MagicDamageEffect));
	}
	protected override void SetupLife(){
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1f);
		Health = HealthMax;
	}
}
/// <summary>
/// Pairs a physical resist instance with a weakening strike.
/// </summary>
public class DemonBoss4 : EnemyBoss{
	
	public DemonBoss4 ( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyBossName_DemonBoss4" );
		speech = textManager.GetText ( "EnemyBossSpeech_DemonBoss4" );
		spriteNumber = 8195;
		hueShift = 0.4f;
		dropItem = null;
		// The instance carries 50f and 100. DemonBoss5 passes the same pair to its magic resist.
		Effects.AddEffectInstance( typeof( PhysicalResistEffect ), new PhysicalResistEffect( Effects, 50f, 100 ) );
		Effects.AddEffect(typeof( WeakenStrikeEffect ));
	}
	protected override void SetupLife(){
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1f);
		Health = HealthMax;
	}
}
/// <summary>
/// Mirrors DemonBoss4, but uses magic resist and a corrosive effect instead.
/// </summary>
public class DemonBoss5 : EnemyBoss{
	
	public DemonBoss5 ( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyBossName_DemonBoss5" );
		speech = textManager.GetText ( "EnemyBossSpeech_DemonBoss5" );
		spriteNumber = 8195;
		hueShift = 0.4f;
		dropItem = null;
		Effects.AddEffectInstance( typeof( MagicResistEffect ), new MagicResistEffect( Effects, 50f, 100 ) );
		Effects.AddEffect( typeof( CorrosiveEffect ) );
	}
	protected override void SetupLife(){
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1f);
		Health = HealthMax;
	}
}
