/*
 * Builds a level ladder in the main grid that ends in the gold fighter boss. The constructor
 * spawns a level 2 Serpent carrying a glyph, plus three random level 1 enemies. Killing or
 * petrifying an enemy whose level equals levelTarget raises the target by one and spawns a new
 * glyph carrier at that level, along with a random enemy one level lower. Killing or petrifying
 * the level 9 target spawns the level 10 boss and moves levelTarget to 10 or 11, which stops
 * further steps.
 */
using UnityEngine;
using System.Collections.Generic;

public class GoldFighterHandler : GameEventHandler {
	/// <summary>
	/// Holds eight glyphs; each draw removes one. The first spawn plus the steps to levels 3
	/// through 9 make exactly eight draws.
	/// </summary>
	private List<InventoryItem> glyphList;
	/// <summary>
	/// The level an enemy must have for its death or petrification to advance the ladder.
	/// </summary>
	private int levelTarget = 2;

	public GoldFighterHandler(GridLevel _mainGrid) : base(10) 
	{
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(EnemyPetrifyEvent));

		glyphList = new List<InventoryItem>();
		glyphList.Add(new FireballGlyph());
		glyphList.Add(new PetrifyGlyph());
		glyphList.Add(new MightGlyph());
		glyphList.Add(new FirstStrikeGlyph());
		glyphList.Add(new RevealGlyph());
		glyphList.Add(new WallBlastGlyph());
		glyphList.Add(new KnockBackGlyph());
		glyphList.Add(new SummonGlyph());

		EventManager.AddEvent(new EnemySpawnEvent(typeof(Serpent), levelTarget, _mainGrid, _mainGrid.GetRandomClearGridPos(2), GetGlyph()));
		EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), levelTarget - 1, _mainGrid, _mainGrid.GetRandomClearGridPos(2), null));
		EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), levelTarget - 1, _mainGrid, _mainGrid.GetRandomClearGridPos(2), null));
		EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), levelTarget - 1, _mainGrid, _mainGrid.GetRandomClearGridPos(2), null));
	}

	private System.Type PickEnemy() {
		List<System.Type> enemyList = new List<System.Type>();
		enemyList.Add(typeof(Goat)); 
		enemyList.Add(typeof(Warlock)); 
		enemyList.Add(typeof(Serpent)); 
		enemyList.Add(typeof(MeatMan)); 
		enemyList.Add(typeof(GooBlob)); 
		enemyList.Add(typeof(Wraith)); 
		enemyList.Add(typeof(Goblin)); 		
		enemyList.Add(typeof(DragonSpawn)); 
		enemyList.Add(typeof(Gorgon)); 
		enemyList.Add(typeof(Golem)); 												

		// Random.Range with int arguments excludes the upper bound, so any of the ten types can be
		// picked.
		return enemyList[UnityEngine.Random.Range(0, enemyList.Count)];
	}

	private InventoryItem GetGlyph() {
		// Removing the drawn glyph means no glyph is handed out twice.
		InventoryItem toReturn = glyphList[UnityEngine.Random.Range(0,glyphList.Count)];
		glyphList.Remove(toReturn);
		return toReturn;
	}

	#region Event Handlers
	public virtual void ProcessGameEvent(EnemyDeathEvent _event) {
		// This check runs before the < 9 check, so the step to 9 in the same call cannot also
		// trigger the boss.
		if (levelTarget == 9 && _event.enemy.Level == levelTarget) {
			levelTarget = 11;		
			EventManager.AddEvent(new EnemySpawnEvent(typeof(GoldFighterBoss), 10, _event.enemy.ParentLevel, _event.enemy.ParentLevel.GetRandomClearGridPos(2), null));
		}

		// For example, killing the level 4 target sets levelTarget to 5, then spawns a level 5
		// enemy with a glyph and a level 4 enemy without one.
		if (levelTarget < 9 && _event.enemy.Level == levelTarget) {
			levelTarget += 1;
			EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), levelTarget , _event.enemy.ParentLevel, _event.enemy.ParentLevel.GetRandomClearGridPos(2), GetGlyph()));			
			EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), levelTarget - 1 , _event.enemy.ParentLevel, _event.enemy.ParentLevel.GetRandomClearGridPos(2), null));
		}
	}

	public virtual void ProcessGameEvent(EnemyPetrifyEvent _event) {
		if (levelTarget == 9 && _event.enemy.Level == levelTarget) {
			levelTarget = 10;		
			EventManager.AddEvent(new EnemySpawnEvent(typeof(GoldFighterBoss), 10, _event.enemy.ParentLevel, _event.enemy.ParentLevel.GetRandomClearGridPos(2), null));
		}

		if (levelTarget < 9 && _event.enemy.Level == levelTarget) {
			levelTarget += 1;
			EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), levelTarget, _event.enemy.ParentLevel, _event.enemy.ParentLevel.GetRandomClearGridPos(2), GetGlyph()));			
			EventManager.AddEvent(new EnemySpawnEvent(PickEnemy(), levelTarget - 1, _event.enemy.ParentLevel, _event.enemy.ParentLevel.GetRandomClearGridPos(2), null));
		}
	}
	#endregion
}
