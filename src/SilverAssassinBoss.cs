/// <summary>
/// Defines a three-class assassin chain that shares one name and speech key. The first class holds
/// a ReviveEffect whose EnemySpawnEvent names the second, and the second names the third. Drop
/// items are set only on the second and third classes. Each class sets its own sprite, effects and
/// health scaling, and only the first adjusts damage.
/// </summary>
public class SilverAssassinBoss1 : EnemyBoss{
	/// <summary>
	/// The constructor accepts _level but passes 9 to the base, so this class is built at level 9
	/// whatever the caller supplies.
	/// </summary>
	public SilverAssassinBoss1 (int _level) : base(9) {
		name = textManager.GetText( "EnemyBossName_SilverAssassinBoss1" );
		speech = textManager.GetText( "EnemyBossSpeech_SilverAssassinBoss1" );
		spriteNumber = 5124;
		hueShift = 0.75f;
		Effects.AddEffectInstance( typeof(MagicResistEffect), new MagicResistEffect( Effects, 50f, 100 ) );
		Effects.AddEffectInstance( typeof(PhysicalResistEffect), new PhysicalResistEffect( Effects, 50f, 100 ) );
		// Names SilverAssassinBoss2 by type, linking this boss to the next class in the chain.
		Effects.AddEffectInstance( typeof(ReviveEffect), new ReviveEffect( Effects, new EnemySpawnEvent(typeof(SilverAssassinBoss2)) ) );
	}
	
	protected override void SetupDamage(){
		base.SetupDamage ();
		// The double factor is applied before truncation, so 40 becomes 50 and 41 becomes 51
		// (51.25 truncated).
		Damage = (int)( Damage*1.25 );
	}
	
	protected override void SetupLife(){
		base.SetupLife();
		// Integer multiplication triples the base maximum, so 100 becomes 300.
		HealthMax = HealthMax*3;
		// Writes the lower-case members, while the line above writes the properties.
		health = healthMax;
	}
}
/// <summary>
/// The second class is undead, has a magic resist instance built with 50f and 75, and drops a
/// VenomSwordItem.
/// </summary>
public class SilverAssassinBoss2 : EnemyBoss{
	
	public SilverAssassinBoss2 (int _level) : base(_level) {
		name = textManager.GetText( "EnemyBossName_SilverAssassinBoss1" );
		speech = textManager.GetText( "EnemyBossSpeech_SilverAssassinBoss1" );
		spriteNumber = 5121;
		dropItem = new VenomSwordItem();
		Effects.AddEffect( typeof( UndeadEffect ) );
		Effects.AddEffectInstance( typeof(MagicResistEffect), new MagicResistEffect( Effects, 50f, 75 ) );
		// Names SilverAssassinBoss3, continuing the chain one more step.
		Effects.AddEffectInstance( typeof(ReviveEffect), new ReviveEffect( Effects, new EnemySpawnEvent( typeof(SilverAssassinBoss3) ) ) );
	}
	
	protected override void SetupLife(){
		base.SetupLife();
		// For example, 100 × 1.5 = 150, and Health is refilled to it.
		HealthMax = (int)(HealthMax * 1.5);
		Health = HealthMax;
	}
}
/// <summary>
/// The last class in the chain holds no revive effect. It drops a WraithHead and carries undead,
/// mana burn, and a physical resist instance built with 60f and 75.
/// </summary>
public class SilverAssassinBoss3 : EnemyBoss{
	
	public SilverAssassinBoss3 (int _level) : base(_level) {
		name = textManager.GetText( "EnemyBossName_SilverAssassinBoss1" );
		speech = textManager.GetText( "EnemyBossSpeech_SilverAssassinBoss1" );
		spriteNumber = 8198;
		dropItem = new WraithHead();
		Effects.AddEffect( typeof( UndeadEffect ) );
		Effects.AddEffect( typeof( ManaBurnStrikeEffect ) );
		Effects.AddEffectInstance( typeof(PhysicalResistEffect), new PhysicalResistEffect( Effects, 60f, 75 ) );
	}
	
	protected override void SetupLife(){
		base.SetupLife();
		HealthMax = (int)(HealthMax * 1.5);
		Health = HealthMax;
	}
}
