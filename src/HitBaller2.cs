/*
 * Builds a boss with hasSpoken already true, 160% health plus 10, and 2 extra damage.
 */
using UnityEngine;
using StateEvent;

public class HitBaller2 : EnemyBoss
{
	public HitBaller2 (int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_Hitballer2");
		
		spriteNumber = 5134;
		
		hasSpoken = true;
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		
		// The multiply is floored before the flat bonus: base 45 gives 72, then 82.
		HealthMax = Mathf.FloorToInt(HealthMax * 1.6f);

		HealthMax += 10;
		
		Health = HealthMax;
	}
	
	protected override void SetupDamage()
	{
		base.SetupDamage();
		
		Damage += 2;
	}
}
