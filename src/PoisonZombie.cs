/*
 * Builds a hue-shifted undead zombie with poison strikes and no experience reward. It deals half
 * the base damage.
 */
using UnityEngine;

public class PoisonZombie : EnemyBase
{
	public PoisonZombie(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_PoisonZombie");
		this.spriteNumber = 5121;
		this.hueShift = 0.75f;
		this.Effects.AddEffect(typeof(UndeadEffect));
		this.Effects.AddEffect(typeof(PoisonStrikeEffect));
		this.Effects.AddEffect(typeof(NoExperienceEffect));
	}

	protected override void SetupDamage()
	{
		base.SetupDamage();
		// The cast truncates, so a base damage of 7 becomes 3.
		this.Damage = (int)((float)this.Damage * 0.5f);
	}
}
