/*
 * Defines the gold Fighter boss, a hue-shifted goat that drops a GoatHead. It regenerates fast,
 * resists physical harm and has four times base health at base damage.
 */
using UnityEngine;

public class GoldFighterBoss : EnemyBoss
{
	public GoldFighterBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_GoldFighter");
		speech = textManager.GetText("EnemyBossSpeech_GoldFighter");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyGoat;
        hueShift = .5f;
        dropItem = new GoatHead();
		// racial effects
		effects.AddEffect(typeof(FastRegenEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 4f);
		Health = HealthMax;
	}
}
