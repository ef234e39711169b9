/*
 * Builds the Djinn boss: magic damage, magic retaliation and curse strikes, a DjinnHead drop, and
 * 250% of base health, so 40 becomes 100.
 */
using UnityEngine;
using StateEvent;

public class DjinnBoss : EnemyBoss
{
	public DjinnBoss (int _level) : base(_level)
	{
		name = textManager.GetText("EnemyBossName_Djinn");
		speech = textManager.GetText("EnemyBossSpeech_Djinn");
		
		spriteNumber = 8195;
		
		dropItem = new DjinnHead();
		
		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(MagicRetaliationEffect));
		Effects.AddEffect(typeof(CurseStrikeEffect));
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
