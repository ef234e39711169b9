/*
 * A non-boss enemy using a flipped Fighter portrait from the player's race folder, or Human when
 * there is no player or the race uses Monster. It adds equal physical and magic resist effects and
 * keeps base stats.
 */
using UnityEngine;

public class GoldRogueBoss_03 : EnemyBase
{
	public GoldRogueBoss_03(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_GoldRogue_03");
		
		string _string = "Human";
		if(GameManager.player != null) if(GameManager.player.Race.PortraitName != "Monster") _string = GameManager.player.Race.PortraitName;
        spriteName = "textures/Portraits/" + _string + "/Fighter";
       
        spriteNumber = 4096;
        spriteFlip = true;
		// racial effects
        Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
	}
}
