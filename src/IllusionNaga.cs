/*
 * Builds a hue-shifted naga with weakening strikes, magic retaliation and physical resistance.
 * Apart from the retaliation effect, it matches NagaCommander.
 */
using UnityEngine;

public class IllusionNaga : EnemyBase
{
	public IllusionNaga(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_IllusionNaga");
		this.spriteNumber = 5133;
		this.hueShift = 0.63f;
		this.Effects.AddEffect(typeof(WeakenStrikeEffect));
		this.Effects.AddEffect(typeof(MagicRetaliationEffect));
		this.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(this.Effects, 50f, 100));
	}
}
