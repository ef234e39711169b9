/*
 * Builds a plain naga with weakening strikes and a PacifistEffect holding a FindNagaEvent3 for
 * this instance.
 */
using UnityEngine;

public class NagaPacifist : EnemyBase
{
	public NagaPacifist(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_Naga");
		this.spriteNumber = 5133;
		this.Effects.AddEffect(typeof(WeakenStrikeEffect));
		this.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(this.Effects, new FindNagaEvent3(this)));
	}
}
