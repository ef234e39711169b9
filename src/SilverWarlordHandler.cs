/*
 * Turns main-dungeon deaths into warlord goats. When a non-boss, non-goat, non-plant enemy dies, a
 * SilverWarlordGoat of the same level spawns on its cell. After every main-dungeon death, each
 * goat is sent to a clear cell near the player. The first time the boss is hit by knock-back,
 * melee or spell, bossHit is set and BossReact removes every non-boss, non-plant enemy, giving the
 * boss resistance for each one removed.
 */
using UnityEngine;

public class SilverWarlordHandler : GameEventHandler {
	private bool bossHit;

	public SilverWarlordHandler () : base(5) 
	{
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof (PlayerDealMeleeDamageEvent));
		typeList.Add(typeof(PlayerDealSpellDamageEvent));
		typeList.Add(typeof(EnemyKnockBackEvent));
		bossHit = false;
	}

	public virtual void BossReact(EnemyBase _boss) {		
		bossHit = true;
		SpeechBubblePanel warningPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_SilverWarlord_GoatStrike"),
			null, ImageAlign.left, new Vector2(_boss.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,
				_boss.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),
			SpeechBubbleAlign.none, SpeechBubbleType.game_event);
		for (int i = 0; i < GameManager.gridManager.CurrentGrid.xBlocks; i++) {
			for (int j = 0; j < GameManager.gridManager.CurrentGrid.yBlocks; j++) {
				EnemyBase _enemy = GameManager.gridManager.CurrentGrid.GetEnemy(i,j);
				if (_enemy != null) {			
					if (!_enemy.IsBoss && !_enemy.GetType().IsSubclassOf(typeof(PlantBase))) {
						EventManager.AddEvent(new EnemyQuietRemoveEvent(_enemy));
						EventManager.AddEvent(new AnimFreezeEvent(new GridPos(_enemy.GridPosX, _enemy.GridPosY), 0.01f));
						// Both resist effects are added once per removed enemy, so clearing three
						// enemies adds three instances of each.
						_boss.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_boss.Effects, 4, 90));
						_boss.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(_boss.Effects, 4, 90));						
					}
				}
			}
		}
	}

	#region Event Handlers
	public virtual void ProcessGameEvent (EnemyKnockBackEvent _event) {
		// bossHit is set inside BossReact, so only the first qualifying hit of any kind triggers
		// it.
		if (!bossHit && GameManager.gridManager.CurrentGrid.IsMainDungeon && _event.enemy.GetType() == typeof(SilverWarlordBoss)) {
			BossReact(_event.enemy);
		}
	}

	public virtual void ProcessGameEvent (PlayerDealMeleeDamageEvent _event) {
		if (!bossHit && GameManager.gridManager.CurrentGrid.IsMainDungeon && _event.enemy.GetType() == typeof(SilverWarlordBoss)) {
			BossReact(_event.enemy);
		}
	}

	public virtual void ProcessGameEvent (PlayerDealSpellDamageEvent _event) {
		if (!bossHit && GameManager.gridManager.CurrentGrid.IsMainDungeon && _event.enemy.GetType() == typeof(SilverWarlordBoss)) {
			BossReact(_event.enemy);
		}
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event) {
		if (_event.enemy.ParentLevel.IsMainDungeon) {
			// Goats are excluded, so a goat's death does not create another goat.
			if (!_event.enemy.IsBoss && _event.enemy.GetType() != typeof(SilverWarlordGoat) && !_event.enemy.GetType().IsSubclassOf(typeof(PlantBase))) {
				EventManager.AddEvent(new EnemySpawnEvent(typeof(SilverWarlordGoat),
					_event.enemy.Level, _event.enemy.ParentLevel, new GridPos(_event.enemy.GridPosX,_event.enemy.GridPosY),
					null));
				if (_event.enemy.ParentLevel == GameManager.gridManager.CurrentGrid) {
					EventManager.AddEvent(new AnimLevelUpEvent(_event.enemy.GridPosX,_event.enemy.GridPosY,0.1f));
				}
			}					
			// find goats and send them towards player
			for (int i = 0; i < _event.enemy.ParentLevel.xBlocks; i++) {
				for (int j = 0; j < _event.enemy.ParentLevel.yBlocks; j++) {
					EnemyBase _enemy = _event.enemy.ParentLevel.GetEnemy(i,j);
					if (_enemy != null) {			
						if (_enemy.GetType() == typeof(SilverWarlordGoat)) {
							GridPos managerPos = _enemy.ParentLevel.GetRandomNearbyClearGridPos (new GridPos(_event.player.GridPosX,_event.player.GridPosY), true);					
							_enemy.MoveTo(managerPos.x,managerPos.y);
						}
					}
				}
			}
		}
	}
	#endregion
}
