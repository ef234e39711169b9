/*
 * Whenever the player damages or knocks back any enemy while the current grid is the main dungeon,
 * scatters that grid's enemies. Each one that is not slowed is blinked to a random clear cell, and
 * bosses move only after they have spoken.
 */
using UnityEngine;
using System.Collections.Generic;

public class SilverWizardHandler : GameEventHandler {
	public SilverWizardHandler() : base(5) {
		
		typeList.Add(typeof(EnemySpawnEvent));
		typeList.Add(typeof(PlayerDealMeleeDamageEvent));
		typeList.Add(typeof(PlayerDealSpellDamageEvent));
		typeList.Add(typeof(EnemyKnockBackEvent));
		
	}
	
	public virtual void EnemiesReact(EnemyBase _boss)
	{
		// An enemy moved to a cell later in the scan would be found again; visited limits each one
		// to a single move.
		List<EnemyBase> visited = new List<EnemyBase>();
		for (int x = 0; x < GameManager.gridManager.CurrentGrid.xBlocks; x++)
		{
			for (int y = 0; y < GameManager.gridManager.CurrentGrid.yBlocks; y++)
			{
				EnemyBase test = GameManager.gridManager.CurrentGrid.GetEnemy(x, y);
				
				if (test == null || visited.Contains(test))
					continue;
				visited.Add(test);
				
				if (test.IsBoss == false && !test.Effects.CheckEffect(typeof(SlowedEffect)))
				{
					GridPos dest = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
					// The blink animation is queued at the destination, while the move itself
					// happens at once.
					EventManager.AddEvent(new AnimBlinkEvent(new GridPos(dest.x, dest.y), 0.001f) );
					test.MoveTo(dest.x, dest.y);
				}
				// The boss branch casts to EnemyBoss to read HasSpoken; a slowed boss, or one that
				// has not spoken, stays put.
				if (test.IsBoss == true && ((EnemyBoss)test).HasSpoken && !test.Effects.CheckEffect(typeof(SlowedEffect)))
				{
					GridPos dest = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();	
					EventManager.AddEvent(new AnimBlinkEvent(new GridPos(dest.x, dest.y), 0.001f) );			
					test.MoveTo(dest.x, dest.y);
				}
			}
		}
	}
	
	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		EnemyBase newEnemy = _event.parentLevel.GetEnemy(_event.gridX, _event.gridY);
	}
	
	public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
	{
		if (GameManager.gridManager.CurrentGrid.IsMainDungeon)
			EnemiesReact(_event.enemy);
	}
	
	public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
	{
		if (GameManager.gridManager.CurrentGrid.IsMainDungeon)
			EnemiesReact(_event.enemy);
	}
	
	public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
	{
		if (GameManager.gridManager.CurrentGrid.IsMainDungeon)
			EnemiesReact(_event.enemy);
	}
}
