/*
 * Builds a boss with hasSpoken already true, double health plus 20, and 4 extra damage.
 */
using UnityEngine;
using StateEvent;

public class HitBaller3 : EnemyBoss
{
	public HitBaller3 (int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_Hitballer3");
		
		spriteNumber = 5134;
		
		hasSpoken = true;
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		
		// Base 45 gives 90, then 110; Health is set only after both steps.
		HealthMax = Mathf.FloorToInt(HealthMax * 2f);

		HealthMax += 20;
		
		Health = HealthMax;
	}
	
	protected override void SetupDamage()
	{
		base.SetupDamage();
		
		Damage += 4;
	}
}
