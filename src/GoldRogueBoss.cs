/*
 * Defines the gold Rogue boss, a hue-shifted thief with a death-gaze strike, magic retaliation and
 * six times base health.
 */
using UnityEngine;

public class GoldRogueBoss : EnemyBoss
{
	public GoldRogueBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_GoldRogue");
		speech = textManager.GetText("EnemyBossSpeech_GoldRogue");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyThief;
		dropItem = new BanditHead();
        hueShift = .12f;
        // Passes 1.01f, where the Priest and Gorgon bosses pass 1f to the same effect.
        effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(effects, 1.01f));
        // racial effects
		Effects.AddEffect(typeof(MagicRetaliationEffect));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 6f);
		Health = HealthMax;
	}
}
