/// <summary>
/// Lets the blood mage boss in the main dungeon heal by consuming a blood pickup each time it is
/// knocked back or takes melee or spell damage from the player. BossReact only acts once health
/// falls below HealthMax / 1.3; with HealthMax 100 the threshold is about 76.9, so health 76
/// qualifies. It plays the effects, spawns acid blood on the pickup's cell, removes the pickup,
/// adds HealthMax/4 to health and scales Damage by 0.95, truncated, so 20 becomes 19.
/// </summary>
public class GoldBloodMageHandler : GameEventHandler {

	public GoldBloodMageHandler() : base(5) 
	{
		typeList.Add(typeof(EnemyKnockBackEvent));
		typeList.Add(typeof (PlayerDealMeleeDamageEvent));
		typeList.Add(typeof(PlayerDealSpellDamageEvent));
	}

	public virtual void BossReact(EnemyBase _boss) {	
		if (_boss.Health < _boss.HealthMax / 1.3f) {
			BloodPickup bp = null;
			// Scans the whole grid and keeps the last BloodPickup it finds, so each reaction
			// consumes at most one pickup.
			for (int j = 0; j < GameManager.gridManager.CurrentGrid.xBlocks; j++) {
				for (int k = 0; k < GameManager.gridManager.CurrentGrid.yBlocks; k++) {
					foreach (PickupBase pb in GameManager.gridManager.CurrentGrid.GetPickupList(j,k)) {
						if (pb.GetType() == typeof(BloodPickup)) {
							bp = (BloodPickup)pb;
						}
					}
				}
			}
			if (bp != null) {
				EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(bp.gridX,bp.gridY),0.01f));
				EventManager.AddEvent(new AnimIllusionKillEvent(new GridPos(_boss.GridPosX,_boss.GridPosY),0.01f));
				EventManager.AddEvent(new AudioMightCastEvent(0.0f));
				EventManager.AddEvent(new AcidBloodSpawnEvent(GameManager.gridManager.CurrentGrid,new GridPos(bp.gridX,bp.gridY)));
				bp.Kill();
				GameManager.gridManager.CurrentGrid.RemovePickup(bp.gridX,bp.gridY, bp);
				_boss.AddHealth(_boss.HealthMax/4);
				_boss.Damage = (int)(_boss.Damage * 0.95f);
			}
		}
	}

	#region Event Handlers
	public virtual void ProcessGameEvent (EnemyKnockBackEvent _event) {
		if (GameManager.gridManager.CurrentGrid.IsMainDungeon && _event.enemy.GetType () == typeof(GoldBloodMageBoss)) {
			BossReact(_event.enemy);
		}
	}

	public virtual void ProcessGameEvent (PlayerDealMeleeDamageEvent _event) {
		if (GameManager.gridManager.CurrentGrid.IsMainDungeon && _event.enemy.GetType () == typeof(GoldBloodMageBoss)) {
			BossReact(_event.enemy);
		}
	}

	public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event) {
		if (GameManager.gridManager.CurrentGrid.IsMainDungeon && _event.enemy.GetType () == typeof(GoldBloodMageBoss)) {
			BossReact(_event.enemy);
		}
	}
	#endregion
}
