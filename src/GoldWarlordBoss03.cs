/*
 * A gold Warlord variant that also reuses the Warlord01 speech. It is drawn as a hue-shifted goo
 * blob with physical resistance and double base health.
 */
using UnityEngine;

public class GoldWarlordBoss03 : EnemyBoss
{
	public GoldWarlordBoss03(int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_GoldWarlord03");
		speech = textManager.GetText("EnemyBossSpeech_GoldWarlord01");
		spriteNumber = (int)SpriteManager.SpriteLink.EnemyGooBlob;
		dropItem = new GooBlobHead();
        hueShift = .5f;
		// racial effects
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 75f, 100));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}
}
