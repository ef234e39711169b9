/*
 * Builds the boss-named naga commander as a pacifist. It has weakening strikes, physical and magic
 * resistance each built with 50f and 100, and a PacifistEffect holding FindNagaEvent1.
 */
using UnityEngine;

public class NagaCommanderPacifist : EnemyBase
{
	public NagaCommanderPacifist(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyBossName_NagaCommander");
		this.spriteNumber = 5133;
		this.Effects.AddEffect(typeof(WeakenStrikeEffect));
		this.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(this.Effects, 50f, 100));
		this.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(this.Effects, 50f, 100));
		this.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(this.Effects, new FindNagaEvent1(this)));
	}
}
