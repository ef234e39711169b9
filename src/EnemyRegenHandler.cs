/*
 * On each RevealEvent with regenEnemy set, a damaged enemy heals Level (1 less while Burning), and
 * heals that again with FastRegenEffect.
 */
using UnityEngine;

public class EnemyRegenHandler : GameEventHandler
{
    EnemyBase enemy;

    public EnemyRegenHandler(EnemyBase _enemy) : base(1)
    {
        typeList.Add(typeof(RevealEvent));
        enemy = _enemy;
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        int regenSlow = 0;
        if (enemy.Effects.CheckEffect(typeof(BurningEffect)))
        {
            regenSlow = 1;
        }
        if (enemy.Health < enemy.HealthMax && _event.regenEnemy) {
            enemy.AddHealth (enemy.Level - regenSlow);
			if (enemy.Effects.CheckEffect (typeof(FastRegenEffect))) {
				enemy.AddHealth(enemy.Level - regenSlow);
			}
        }
    }
}
