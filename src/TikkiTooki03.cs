/*
 * First stage of a spawn chain: an undead form with 1.5 times the base health. Its ReviveEffect
 * holds an EnemySpawnEvent that creates a TikkiTooki04 at the player's level.
 */
using UnityEngine;

public class TikkiTooki03 : EnemyBase
{
	public TikkiTooki03(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_TikkiTooki_Avatar");
		this.spriteNumber = 5121;
		this.Effects.AddEffect(typeof(UndeadEffect));
		// GameManager.player.Level is read during construction, so a player must already exist.
		this.Effects.AddEffectInstance(typeof(ReviveEffect), new ReviveEffect(this.Effects, new EnemySpawnEvent(typeof(TikkiTooki04), GameManager.player.Level, null, new GridPos(), null)));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		this.HealthMax = (int)((float)this.HealthMax * 1.5f);
		this.Health = this.HealthMax;
	}
}
