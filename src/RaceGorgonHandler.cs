/*
 * Gives the player a death-gaze effect on each bonus conversion. It also turns ordinary slain
 * enemies to stone.
 */
using UnityEngine;

public class RaceGorgonHandler : GameEventHandler {
	public RaceGorgonHandler():base(5) {
		typeList.Add(typeof(PlayerConvertBonusEvent));
		typeList.Add(typeof(EnemyDeathEvent));
	}

	public virtual void ProcessGameEvent(PlayerConvertBonusEvent _event) {
		_event.player.Effects.AddEffectInstance(typeof(DeathGazeStrikeEffect_player), new DeathGazeStrikeEffect_player(_event.player.Effects, 5));
	}

	public virtual void ProcessGameEvent(EnemyDeathEvent _event) {
		EnemyBase enemy = _event.enemy;
		// Enemies that grant no experience, bosses and enemies with the revive effect are skipped.
		if(!enemy.Effects.CheckEffect(typeof(NoExperienceEffect))&&!enemy.IsBoss&&!enemy.Effects.CheckEffect(typeof(EnemyReviveEvent))) {
			EventManager.AddEvent(new WallAddEvent(enemy.ParentLevel, new GridPos(enemy.GridPosX, enemy.GridPosY)));
			// The SheetMask bits keep the sprite's index within its sheet. The remaining bits
			// identify the sheet, which is swapped for the matching stone sheet. Enemies from any
			// other sheet still become walls but get no petrified sprite.
			int spriteNumWithoutEnemyFlag = _event.enemy.SpriteNum & (int)SpriteSheets.SheetMask;
			int enemySpriteFlag = _event.enemy.SpriteNum & ~(int)SpriteSheets.SheetMask;
			if(enemySpriteFlag == (int)SpriteSheets.EnemySheet1) {
				_event.enemy.ParentLevel.terrain[_event.enemy.GridPosX,_event.enemy.GridPosY].PetrifiedSpriteNumber = (int)SpriteSheets.EnemyStoneSheet1 | spriteNumWithoutEnemyFlag;
			}
			else if(enemySpriteFlag == (int)SpriteSheets.EnemySheet2) {
				_event.enemy.ParentLevel.terrain[_event.enemy.GridPosX,_event.enemy.GridPosY].PetrifiedSpriteNumber = (int)SpriteSheets.EnemyStoneSheet2 | spriteNumWithoutEnemyFlag;
			}
		}
	}
}
