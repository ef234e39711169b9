/*
 * A non-boss enemy with a flipped Priest portrait chosen by the player's race, Human by default.
 * It has 1.5 times base health.
 */
using UnityEngine;

public class GoldRogueBoss_02 : EnemyBase
{
	public GoldRogueBoss_02(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_GoldRogue_02");
		
		string _string = "Human";
		if(GameManager.player != null) if(GameManager.player.Race.PortraitName != "Monster") _string = GameManager.player.Race.PortraitName;
		spriteName = "textures/Portraits/" + _string + "/Priest";
		
        spriteNumber = 4099;
        spriteFlip = true;
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		// A base HealthMax of 45 gives 67.5, truncated to 67.
		HealthMax = (int)(HealthMax * 1.5f);
		Health = HealthMax;
	}
}
