/*
 * Derives from EnemyBase, not EnemyBoss, so it has no speech. Its flipped Wizard portrait follows
 * the player's race, and it deals magic damage with death protection.
 */
using UnityEngine;

public class GoldRogueBoss_01 : EnemyBase
{
	public GoldRogueBoss_01(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_GoldRogue_01");
		
		string _string = "Human";
		// Stays on the Human folder unless a player exists whose race portrait folder is not
		// Monster.
		if(GameManager.player != null) if(GameManager.player.Race.PortraitName != "Monster") _string = GameManager.player.Race.PortraitName;
		spriteName = "textures/Portraits/" + _string + "/Wizard";
		
        spriteNumber = 4098;
        spriteFlip = true;
		// racial effects
		Effects.AddEffect(typeof(MagicDamageEffect));
        effects.AddEffect(typeof(DeathProtectionEffect));
	}
}
