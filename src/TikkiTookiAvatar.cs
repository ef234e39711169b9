/*
 * Builds the avatar boss with a speech line, a BlinkEffect and ten separate additions of
 * DeathProtectionEffect.
 */
using UnityEngine;

public class TikkiTookiAvatar : EnemyBoss
{
	public TikkiTookiAvatar(int _level) : base(_level)
	{
		this.name = base.textManager.GetText("EnemyName_TikkiTooki_Avatar");
		this.speech = base.textManager.GetText("EnemySpeech_TikkiTooki_Avatar");
		this.spriteNumber = 8196;
		this.Effects.AddEffect(typeof(BlinkEffect));
		// Ten identical calls follow. Whatever AddEffect does for a repeated type happens once per
		// call, so changing the number of lines changes the result.
		this.effects.AddEffect(typeof(DeathProtectionEffect));
		this.effects.AddEffect(typeof(DeathProtectionEffect));
		this.effects.AddEffect(typeof(DeathProtectionEffect));
		this.effects.AddEffect(typeof(DeathProtectionEffect));
		this.effects.AddEffect(typeof(DeathProtectionEffect));
		this.effects.AddEffect(typeof(DeathProtectionEffect));
		this.effects.AddEffect(typeof(DeathProtectionEffect));
		this.effects.AddEffect(typeof(DeathProtectionEffect));
		this.effects.AddEffect(typeof(DeathProtectionEffect));
		this.effects.AddEffect(typeof(DeathProtectionEffect));
	}
}
