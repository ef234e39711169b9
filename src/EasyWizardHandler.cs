/// <summary>
/// Reveals the boss's cell once the lower band of the root dungeon grid holds no enemy below level
/// 10. The boss is remembered when its spawn event arrives, and the check runs whenever an enemy
/// with a row above 10 dies or is quietly removed. bossRevealed ensures the reveal is queued at
/// most once.
/// </summary>
public class EasyWizardHandler : GameEventHandler {
	private bool bossRevealed;
	private EnemyBase boss;

	public EasyWizardHandler () : base (5) 
	{
		typeList.Add(typeof(EnemySpawnEvent));
		typeList.Add(typeof(EnemyDeathEvent));
		typeList.Add(typeof(EnemyQuietRemoveEvent));
	}

	public void CheckBoss() {
		if (GameManager.gridManager.CurrentGrid != GameManager.gridManager.RootDungeon.MyGrid) {
			return;
		}

		if (bossRevealed) {
			return;
		}
		bool hasInvalidGoat = false;

		// Scans columns 0–19 and rows 11–19; any enemy there below level 10, such as a level 9
		// goat at (3,12), holds the reveal back.
		for (int i = 0; i < 20; i++) {
			for (int j = 11; j < 20; j++) {
				if (GameManager.gridManager.CurrentGrid.IsEnemy(i,j) &&
					GameManager.gridManager.CurrentGrid.GetEnemy(i,j).Level < 10) {
					hasInvalidGoat = true;
				}
			}
		}

		if (!hasInvalidGoat) {
			bossRevealed = true;
			if (!GameManager.gridManager.CurrentGrid.IsRevealed(boss.GridPosX, boss.GridPosY)) {				
				EventManager.AddEvent(new RevealEvent(GameManager.gridManager.CurrentGrid, boss.GridPosX, boss.GridPosY));
			}
		}
	}

	#region Event Handlers
	public virtual void ProcessGameEvent(EnemySpawnEvent _event) {		
		if (_event.enemyType == typeof(EasyWizardBoss)) {
			boss = GameManager.gridManager.CurrentGrid.GetEnemy(_event.gridX,_event.gridY);
		}
	}
		
	public virtual void ProcessGameEvent(EnemyDeathEvent _event) {
		if (_event.enemy.GridPosY > 10) {
			CheckBoss();
		}
	}

	public virtual void ProcessGameEvent(EnemyQuietRemoveEvent _event) {
		if (_event.enemy.GridPosY > 10) {
			CheckBoss();
		}
	}
	#endregion
}
