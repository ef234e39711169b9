/*
 * Defines the easy Paladin boss, which is undead, deals magic damage and carries a pacifist effect
 * tied to a speak event. It has double health and 1.4 times damage.
 */
using UnityEngine;

public class EasyPaladinBoss : EnemyBoss
{
	public EasyPaladinBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_EasyPaladin");
		speech = textManager.GetText("EnemyBossSpeech_EasyPaladin");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyPaladin;
		dropItem = new VampireHead();
		// racial effects
		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(MagicDamageEffect));
		// Passes this boss to the event while the boss is still inside its own constructor.
		Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, new PaladinBronzeSpeakEvent(this)));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = HealthMax * 2;
		Health = HealthMax;
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = (int)(Damage * 1.4);
	}
}
