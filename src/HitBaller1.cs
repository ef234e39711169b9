/*
 * Builds a boss with hasSpoken already true and no speech text, at 120% health floored, so base 46
 * gives 55.2 and then 55.
 */
using UnityEngine;
using StateEvent;

public class HitBaller1 : EnemyBoss
{
	public HitBaller1 (int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_Hitballer1");
		
		spriteNumber = 5134;
		
		hasSpoken = true;
	}
	
	protected override void SetupLife()
	{
		base.SetupLife();
		
		HealthMax = Mathf.FloorToInt(HealthMax * 1.2f);
		Health = HealthMax;
	}
}
