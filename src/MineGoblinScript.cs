/// <summary>
/// Defines three goblin bosses that share a sprite and build their defenses from resist instances
/// created with 100f and 100. The main boss adds a corrosive effect and a pacifist effect tied to
/// an event that receives the boss itself, and it scales health by 2.5. The two numbered variants
/// each carry a single resist and keep their base health unchanged. Each SetupLife refills Health
/// only after the maximum is set.
/// </summary>
public class MineGoblinBoss : EnemyBoss{
	
	public MineGoblinBoss ( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyBossName_MineGoblin" );
		speech = textManager.GetText ( "EnemyBossSpeech_MineGoblin" );
		spriteNumber = 5123;
		hueShift = 0.25f;
		dropItem = new GoblinHead();
		effects.AddEffect( typeof(CorrosiveEffect) );
		effects.AddEffectInstance( typeof( PhysicalResistEffect ), new PhysicalResistEffect( Effects, 100f, 100 ) );
		effects.AddEffectInstance( typeof( MagicResistEffect ), new MagicResistEffect( Effects, 100f, 100 ) );
		// Passes this boss into GoblinForemanEvent, so the event holds a reference to the boss
		// that owns the effect. The boss is still mid-construction when that reference is handed
		// over.
		Effects.AddEffectInstance( typeof(PacifistEffect), new PacifistEffect( Effects, new GoblinForemanEvent( this ) ) );
	}
	protected override void SetupLife(){
		base.SetupLife();
		// For example, 101 × 2.5 = 252.5, which truncates to 252.
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
/// <summary>
/// Has physical resist only, plus magic damage, and sets no hue shift or drop item here.
/// </summary>
public class MineGoblinBoss1 : EnemyBoss{
	
	public MineGoblinBoss1 ( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyBossName_MineGoblin1" );
		speech = textManager.GetText ( "EnemyBossSpeech_MineGoblin1" );
		spriteNumber = 5123;
		effects.AddEffectInstance( typeof( PhysicalResistEffect ), new PhysicalResistEffect( Effects, 100f, 100 ) );
		Effects.AddEffect( typeof(MagicDamageEffect) );
	}
	protected override void SetupLife(){
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1f);
		Health = HealthMax;
	}
}
/// <summary>
/// Has magic resist only and no other effects.
/// </summary>
public class MineGoblinBoss2 : EnemyBoss{
	
	public MineGoblinBoss2 ( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyBossName_MineGoblin2" );
		speech = textManager.GetText ( "EnemyBossSpeech_MineGoblin2" );
		spriteNumber = 5123;
		effects.AddEffectInstance( typeof( MagicResistEffect ), new MagicResistEffect( Effects, 100f, 100 ) );
	}
	protected override void SetupLife(){
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1f);
		Health = HealthMax;
	}
}
