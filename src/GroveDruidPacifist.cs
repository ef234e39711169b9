/*
 * Builds a hue-shifted druid with death protection and magic damage, plus a PacifistEffect that
 * holds a KnowledgeGroveEvent bound to this instance.
 */
using UnityEngine;

public class GroveDruidPacifist : EnemyBase
{
	public GroveDruidPacifist(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_GroveDruid");
		this.spriteNumber = 5124;
		this.hueShift = 0.34f;
		this.Effects.AddEffect(typeof(DeathProtectionEffect));
		this.Effects.AddEffect(typeof(MagicDamageEffect));
		this.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(this.Effects, new KnowledgeGroveEvent(this)));
	}
}
