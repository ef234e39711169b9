/*
 * Scripts the Gorgon boss fight on main-dungeon levels. The first knockback, melee hit or spell
 * hit on a RevenantGorgonBoss calls BossReact, which shows a bubble above the boss, removes the
 * ordinary enemies on the current grid and stacks resistances on the boss. bossHit makes this
 * happen once per handler. Separately, each qualifying non-boss death raises a PoisonZombie in its
 * place, and all PoisonZombies on that level are then moved near the player.
 */
using Ionic.Zlib;
using UnityEngine;

// Revenant Dungeon - Gorgon boss fight 
public class RevenantDungeonHandler : GameEventHandler {

	private bool bossHit;

	public RevenantDungeonHandler() : base(5) {
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(PlayerDealMeleeDamageEvent));
		typeList.Add(typeof(PlayerDealSpellDamageEvent));
		typeList.Add(typeof(EnemyKnockBackEvent));
		bossHit = false;
	}

	public virtual void BossReact (EnemyBase _boss) {
		bossHit = true;
		
		SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_RevenantDungeon_01"), null, 
				ImageAlign.left, new Vector2((float)_boss.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 
				(float)_boss.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), 
				SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		// Scans every cell of the current grid; bosses and subclasses of PlantBase are kept.
		for (int x = 0; x < GameManager.gridManager.CurrentGrid.xBlocks; x++) {
			for (int y = 0; y < GameManager.gridManager.CurrentGrid.yBlocks; y++) {
				EnemyBase enemy = GameManager.gridManager.CurrentGrid.GetEnemy(x, y);
				if (enemy != null && !enemy.IsBoss && 
						!enemy.GetType().IsSubclassOf(typeof(PlantBase))) {
					EventManager.AddEvent(new EnemyQuietRemoveEvent(enemy));
					EventManager.AddEvent(new AnimFreezeEvent(new GridPos(enemy.GridPosX, enemy.GridPosY), 0.01f));
					// Added inside the loop, so the boss gains one physical and one magic resist
					// per removed enemy: clearing three enemies adds three of each.
					_boss.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_boss.Effects, 4.0f, 90));
					_boss.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(_boss.Effects, 4.0f, 90));
				}
			}
		}
	}
	
	public virtual void ProcessGameEvent (EnemyKnockBackEvent _event) {		
		// All three hit handlers share this test: not yet reacted, a main-dungeon grid, and an
		// exact RevenantGorgonBoss type.
		if (!bossHit && GameManager.gridManager.CurrentGrid.IsMainDungeon && (_event.enemy.GetType() == typeof(RevenantGorgonBoss))) {
			BossReact(_event.enemy);
		}
	}	

	public virtual void ProcessGameEvent (PlayerDealMeleeDamageEvent _event) {		
		if (!bossHit && GameManager.gridManager.CurrentGrid.IsMainDungeon && (_event.enemy.GetType() == typeof(RevenantGorgonBoss))) {
			BossReact(_event.enemy);
		}
	}	
	
	public virtual void ProcessGameEvent (PlayerDealSpellDamageEvent _event) {		
		if (!bossHit && GameManager.gridManager.CurrentGrid.IsMainDungeon && (_event.enemy.GetType() == typeof(RevenantGorgonBoss))) {
			BossReact(_event.enemy);
		}
	}	
	
	public virtual void ProcessGameEvent (EnemyDeathEvent _event) {		
		if (_event.enemy.ParentLevel.IsMainDungeon) {
			// PoisonZombies are excluded, so a dying zombie does not raise another one.
			if (!_event.enemy.IsBoss && _event.enemy.GetType() != typeof(PoisonZombie) && 
					!_event.enemy.GetType().IsSubclassOf(typeof(PlantBase))) {
				EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonZombie), _event.enemy.Level, _event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), null));
				// The spawn is queued for the enemy's own level, but the animation is queued only
				// when that level is the one on screen.
				if (_event.enemy.ParentLevel == GameManager.gridManager.CurrentGrid) {
					EventManager.AddEvent(new AnimLevelUpEvent(_event.enemy.GridPosX, _event.enemy.GridPosY, 0.1f));
				}
			}
			for (int x = 0; x < _event.enemy.ParentLevel.xBlocks; x++) {
				for (int y = 0; y < _event.enemy.ParentLevel.yBlocks; y++) {
					EnemyBase enemy = _event.enemy.ParentLevel.GetEnemy(x, y);
					if (enemy != null && enemy.GetType() == typeof(PoisonZombie)) {
						// Each PoisonZombie gets its own random clear cell near the player's
						// position.
						GridPos moveTarget = enemy.ParentLevel.GetRandomNearbyClearGridPos(new GridPos(_event.player.GridPosX, _event.player.GridPosY), true);
						enemy.MoveTo(moveTarget.x, moveTarget.y);
					}
				}
			}
		}
	}
}
