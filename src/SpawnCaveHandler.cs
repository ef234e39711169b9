/// <summary>
/// When either of two boss types dies, weakens the other bosses on every grid level. A
/// goblin-foreman event instead shows a localized speech bubble above the actor. The constructor
/// registers the two event types, and each one has its own ProcessGameEvent overload. The death
/// handler walks every cell of every level in the grid manager's stack, so it also changes enemies
/// on levels other than the current one.
/// </summary>
public class SpawnCaveHandler : GameEventHandler {
  //***********************************************************
  public SpawnCaveHandler() : base(5) {
    typeList.Add(typeof(EnemyDeathEvent));
    typeList.Add(typeof(GoblinForemanEvent));
  }

  //***********************************************************
  public /* override */ virtual void ProcessGameEvent(GoblinForemanEvent _event) {
    string tempString = TextManager.getTextManager().GetText("EnemyBossSpeech_MineGoblinTalk");
    // The bubble is anchored at the centre of the actor's cell in world space: an actor at (3, 7)
    // on a grid placed at (10, -2) gives (13.5, 5.5).
    UnityEngine.Vector2 tempPos = new UnityEngine.Vector2(_event.actor.GridPosX + 0.5f +
                                                          GameManager.gridManager.CurrentGrid
                                                            .transform.position.x,
                _event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);

    SpeechBubblePanel.CreateNew(tempString, _event.actor.GetPortrait(2, 2), ImageAlign.left, tempPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
  }

  //***********************************************************
  public /* override */ virtual void ProcessGameEvent(EnemyDeathEvent _event) {
    // This is an exact type match, so subclasses of either boss type do not trigger the scan.
    if (_event.enemy.GetType() == typeof(MineGoblinBoss1) ||
        _event.enemy.GetType() == typeof(MineGoblinBoss2)) {
      foreach (GridLevel level in GameManager.gridManager.GridStack) {
        for (int x = 0; x < level.xBlocks; ++x) {
          for (int y = 0; y < level.yBlocks; ++y) {
            if (level.IsEnemy(x, y)) {
              EnemyBase oldEnemy = level.GetEnemy(x, y);
              // A MineGoblinBoss loses the resist that matches the boss that died, plus any
              // Pacifist effect, and a cast-fail animation is queued at its cell.
              if (oldEnemy.GetType() == typeof(MineGoblinBoss)) {
                if (_event.enemy.GetType() == typeof(MineGoblinBoss1)) {

                  oldEnemy.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect),
                   new PhysicalResistEffect(oldEnemy.Effects, 100, 100));
                }

                if (_event.enemy.GetType() == typeof(MineGoblinBoss2)) {
                  oldEnemy.Effects.RemoveEffectInstance(typeof(MagicResistEffect),
                   new MagicResistEffect(oldEnemy.Effects, 100, 100));
                }

                if (oldEnemy.Effects.CheckEffect(typeof(PacifistEffect))) {
                  oldEnemy.Effects.RemoveEffect(typeof(PacifistEffect));
                }

                EventManager.AddEvent(new AnimCastFailEvent(
                   new GridPos(oldEnemy.GridPosX, oldEnemy.GridPosY), 0));
              }

              // The surviving twin of the boss that died takes 999 non-lethal damage, whichever of
              // the pair it is.
              if (oldEnemy.GetType() == typeof(MineGoblinBoss1) &&
                  _event.enemy.GetType() == typeof(MineGoblinBoss2)) {
                oldEnemy.TakeNonLethalDamage(999);
              }

              if (oldEnemy.GetType() == typeof(MineGoblinBoss2) &&
                  _event.enemy.GetType() == typeof(MineGoblinBoss1)) {
                oldEnemy.TakeNonLethalDamage(999);
              }
            }
          }
        }
      }
    }
  }
}
