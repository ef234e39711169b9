/*
 * A gold Warlord variant that reuses the Warlord01 speech. It is a hue-shifted undead wraith with
 * mana-burn strikes, magic damage, physical resistance and 1.5 times base health.
 */
using UnityEngine;

public class GoldWarlordBoss02 : EnemyBoss
{
	public GoldWarlordBoss02(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_GoldWarlord02");
		speech = textManager.GetText("EnemyBossSpeech_GoldWarlord01");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyWraith;
		dropItem = new WraithHead();
        hueShift = .5f;
		// racial effects
		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 59f, 100));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		// 1.5 is a double here, so a base of 33 gives 49.5, stored as 49.
		HealthMax = (int)(HealthMax * 1.5);
		Health = HealthMax;
	}
}
