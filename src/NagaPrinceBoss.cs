/*
 * Defines two naga prince bosses that share a sprite and hue shift. Each adds
 * DeathProtectionEffect five times in a loop. The first has no drop item here and holds a
 * ReviveEffect built with an EnemySpawnEvent for CultBoss2. The second picks one of two drop items
 * at random when constructed. Both scale health above the base value, and the first also cuts
 * damage to three quarters.
 */
using System;

/// <summary>
/// Pairs a revive effect that names CultBoss2 with a mana-burn strike.
/// </summary>
public class NagaPrinceBoss01 : EnemyBoss{
	
	public NagaPrinceBoss01 ( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyBossName_NagaPrince01" );
		speech = textManager.GetText ( "EnemyBossSpeech_NagaPrince01" );
		spriteNumber = 5133;
		dropItem = null;
		hueShift = 0.875f;
		// AddEffect is called five times with the same type. How repeated entries combine is
		// decided by the effect list, not here.
		for( int a =0; a < 5; a++){
			effects.AddEffect( typeof(DeathProtectionEffect) );
		}
		// The spawn event is built from a type, not an instance, so the CultBoss2 object is not
		// created in this constructor.
		Effects.AddEffectInstance( typeof(ReviveEffect), new ReviveEffect( Effects, new EnemySpawnEvent( typeof(CultBoss2)) ) );
		Effects.AddEffect( typeof( ManaBurnStrikeEffect ) );
	}
	protected override void SetupLife(){
		base.SetupLife();
		// For example, 100 × 2.25 = 225.
		HealthMax = (int)(HealthMax * 2.25f);
		Health = HealthMax;
	}
	protected override void SetupDamage(){
		base.SetupDamage();
		// For example, 50 × 0.75 = 37.5, which truncates to 37.
		Damage = (int)(Damage*0.75f);
	}
}
/// <summary>
/// Adds the same five-fold death protection as the first prince, plus corrosion, magic damage and a
/// 50f magic resist instance, with no revive effect.
/// </summary>
public class NagaPrinceBoss02 : EnemyBoss{
	
	public NagaPrinceBoss02 ( int _level ) : base(_level) {
		name = textManager.GetText ( "EnemyBossName_NagaPrince02" );
		speech = textManager.GetText ( "EnemyBossSpeech_NagaPrince02" );
		spriteNumber = 5133;
		// The int overload of Unity's Random.Range excludes its upper bound, so it returns 0 or 1
		// and each item is picked about half the time. The choice is made once per construction.
		if( UnityEngine.Random.Range( 0, 2 ) == 0 ){
			dropItem = new MageFistItem();
		}else{
			dropItem = new NagaCauldronItem();
		}
		hueShift = 0.875f;
		for( int a =0; a < 5; a++){
			effects.AddEffect( typeof(DeathProtectionEffect) );
		}
		Effects.AddEffect( typeof(CorrosiveEffect) );
		Effects.AddEffect( typeof(MagicDamageEffect));
		Effects.AddEffectInstance( typeof(MagicResistEffect), new MagicResistEffect( Effects, 50f, 100 ) );
	}
	protected override void SetupLife(){
		base.SetupLife();
		// For example, 101 × 2.5 = 252.5, which truncates to 252.
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
