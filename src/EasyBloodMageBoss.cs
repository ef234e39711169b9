/*
 * Defines the easy Blood Mage boss, whose portrait follows the player's race. It drops a
 * WarlockHead, deals magic damage and has double base health.
 */
using UnityEngine;

public class EasyBloodMageBoss : EnemyBoss
{
	public EasyBloodMageBoss(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_EasyBloodMage");
		speech = textManager.GetText("EnemyBossSpeech_EasyBloodMage");
		
        string _string = "Human";
		// Uses the Human folder when there is no player or the race's PortraitName is Monster.
		// Otherwise a PortraitName of Dwarf would load textures/Portraits/Dwarf/Paladin.
		if(GameManager.player != null) if(GameManager.player.Race.PortraitName != "Monster") _string = GameManager.player.Race.PortraitName;
		spriteName = "textures/Portraits/" + _string + "/Paladin";
		
        spriteNumber = 4107;
        spriteFlip = true;
		
		dropItem = new WarlockHead();
		// racial effects
		Effects.AddEffect(typeof(MagicDamageEffect));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = HealthMax * 2;
		Health = HealthMax;
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = Damage * 1;
	}
}
