/*
 * A plain enemy, not a boss, drawn with the player's race sprite, flipped, with no drop.
 */
using UnityEngine;

public class EasyBloodMageVillager : EnemyBase
{
	public EasyBloodMageVillager(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_EasyBloodMageVillager");
		
        // A player must exist before this is built.
        spriteNumber = GameManager.player.Race.SpriteNum;
        spriteFlip = true;
		
		dropItem = null;
	}
}
