/*
 * Builds a naga infiltrator with weakening strikes and a PacifistEffect that holds a
 * NagaCitySpeakEvent bound to this instance.
 */
using UnityEngine;

public class NagaInfiltratorPacifist : EnemyBase
{
	public NagaInfiltratorPacifist(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_NagaInfiltrator");
		this.spriteNumber = 5124;
		this.Effects.AddEffect(typeof(WeakenStrikeEffect));
		this.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(this.Effects, new NagaCitySpeakEvent(this)));
	}
}
