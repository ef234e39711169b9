/*
 * Last stage: a first-striking form that grants no experience and adds no spawn effect.
 */
using UnityEngine;

public class TikkiTooki05 : EnemyBase
{
	public TikkiTooki05(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_TikkiTooki_Avatar");
		this.spriteNumber = 8196;
		this.effects.AddEffect(typeof(FirstStrikeEffect));
		this.effects.AddEffect(typeof(NoExperienceEffect));
	}
}
