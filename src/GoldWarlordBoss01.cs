/*
 * A gold Warlord variant drawn as a hue-shifted meat man with a MeatManHead drop. It has six times
 * base health and 65% of base damage, both truncated.
 */
using UnityEngine;

public class GoldWarlordBoss01 : EnemyBoss
{
	public GoldWarlordBoss01(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_GoldWarlord01");
		speech = textManager.GetText("EnemyBossSpeech_GoldWarlord01");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyMeatMan;
		dropItem = new MeatManHead();
        hueShift = .5f;
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 6f);
		Health = HealthMax;
	}
	protected override void SetupDamage()
	{
		base.SetupDamage();
		Damage = (int)(Damage * .65f);
	}
}
