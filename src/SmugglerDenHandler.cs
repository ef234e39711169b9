/*
 * Redirects a limited number of spawns into the den's own level. It takes two enemies and one each
 * of attack, mana and health spawns. After that, further spawns pass through unchanged.
 */
using UnityEngine;

public class SmugglerDenHandler : GameEventHandler {
	protected int enemies;
	protected int attack;
	protected int mana;
	protected int health;
	protected GridLevel parentLevel;

	public SmugglerDenHandler(GridLevel _parentLevel):base(2) {
		parentLevel=_parentLevel;
		enemies=2;
		attack=1;
		mana=1;
		health=1;
		typeList.Add(typeof(EnemySpawnEvent));
		typeList.Add(typeof(AttackSpawnEvent));
		typeList.Add(typeof(ManaSpawnEvent));
		typeList.Add(typeof(HealthSpawnEvent));
	}

	public virtual void ProcessGameEvent(EnemySpawnEvent _event) {
		// Only main-dungeon enemies with level 1 or below, and not plants, are taken.
		if(enemies<=0||_event.level>1||!_event.parentLevel.IsMainDungeon) {
			return;
		}
		if(_event.enemyType.IsSubclassOf(typeof(PlantBase))) {
			return;
		}
		enemies--;
		// The den inherits the original level's toughness before the enemy is moved.
		parentLevel.enemyToughness=_event.parentLevel.enemyToughness;
		_event.parentLevel=parentLevel;
		_event.gridX=-1;
	}

	public virtual void ProcessGameEvent(AttackSpawnEvent _event) {
		if(attack<=0) {
			return;
		}
		attack--;
		_event.parentLevel=parentLevel;
		_event.gridX=-1;
	}

	public virtual void ProcessGameEvent(ManaSpawnEvent _event) {
		if(mana<=0) {
			return;
		}
		mana--;
		_event.parentLevel=parentLevel;
		_event.gridX=-1;
	}

	public virtual void ProcessGameEvent(HealthSpawnEvent _event) {
		if(health<=0) {
			return;
		}
		health--;
		_event.parentLevel=parentLevel;
		_event.gridX=-1;
	}
}
