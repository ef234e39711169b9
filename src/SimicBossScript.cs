/// <summary>
/// Defines a three-class cult boss chain that shares one name and speech key. The first class deals
/// magic damage, has raised damage, and holds a ReviveEffect naming CultBoss2. The second is undead
/// with magic resist and names CultBoss3. The third has no revive effect and is the only one given
/// a drop item. The second and third scale their base health by 1.25, while the first keeps it.
/// </summary>
public class CultBoss1 : EnemyBoss{
	public CultBoss1 ( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyBossName_CultBoss1" );
		speech = textManager.GetText ( "EnemyBossSpeech_CultBoss1" );
		spriteNumber = 5124;
		hueShift = 0.75f;
		dropItem = null;
		Effects.AddEffect(typeof(MagicDamageEffect));
		// The spawn event is built from the CultBoss2 type. NagaPrinceBoss01 names the same class,
		// so CultBoss2 is reached from two places.
		Effects.AddEffectInstance( typeof( ReviveEffect ), new ReviveEffect( Effects, new EnemySpawnEvent(typeof(CultBoss2)) ) );
	}
	protected override void SetupDamage(){
		base.SetupDamage ();
		// For example, 40 × 1.25 = 50, and 41 becomes 51 (51.25 truncated).
		Damage = (int)( Damage*1.25 );
	}
}
public class CultBoss2 : EnemyBoss{
	public CultBoss2 ( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyBossName_CultBoss1" );
		speech = textManager.GetText ( "EnemyBossSpeech_CultBoss1" );
		spriteNumber = 5121;
		dropItem = null;
		Effects.AddEffect( typeof(UndeadEffect));
		Effects.AddEffectInstance( typeof( MagicResistEffect ), new MagicResistEffect( Effects, 50f, 75 ) );
		// Names CultBoss3, continuing the chain.
		Effects.AddEffectInstance( typeof( ReviveEffect ), new ReviveEffect( Effects, new EnemySpawnEvent(typeof(CultBoss3)) ) );
	}
	protected override void SetupLife(){
		base.SetupLife();
		// For example, 100 × 1.25 = 125, and 101 becomes 126 (126.25 truncated).
		HealthMax = (int)(HealthMax * 1.25);
		Health = HealthMax;
	}
}
/// <summary>
/// The final class drops a WraithHead and carries undead, mana burn, and a physical resist instance
/// built with 60f and 75.
/// </summary>
public class CultBoss3 : EnemyBoss{
	public CultBoss3 ( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyBossName_CultBoss1" );
		speech = textManager.GetText ( "EnemyBossSpeech_CultBoss1" );
		spriteNumber = 8198;
		dropItem = new WraithHead();
		Effects.AddEffect( typeof(UndeadEffect));
		Effects.AddEffect( typeof( ManaBurnStrikeEffect ) );
		Effects.AddEffectInstance( typeof( PhysicalResistEffect ), new PhysicalResistEffect( Effects, 60f, 75 ) );
	}
	protected override void SetupLife(){
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1.25);
		Health = HealthMax;
	}
}
