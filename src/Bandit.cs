/*
 * Builds a regular enemy with a curse strike and damage cut to 70%, so base 10 becomes 7.
 */
using UnityEngine;
using StateEvent;

public class Bandit : EnemyBase
{
	public Bandit (int _level) : base(_level)
	{
		name = textManager.GetText("EnemyName_Bandit");
		
		spriteNumber = 5134;
		
		Effects.AddEffect(typeof(CurseStrikeEffect));
	}
	
	protected override void SetupDamage()
	{
		base.SetupDamage();
		
		Damage = (int)(Damage * 0.7);
	}
}
