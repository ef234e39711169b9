/*
 * Runs a five-kill blood-plant recipe. Each kill of a BloodPlantBase subclass is appended to
 * plantTypes, and each of the first four is echoed as a copy in row 7. The fifth kill compares the
 * sequence with five fixed orders, each raising one player stat. The copies are then removed, row
 * 7 plays a success or failure effect, and the list is cleared.
 */
using UnityEngine;
using System.Collections.Generic;

public class VampireChefSubDungeonHandler : GameEventHandler
{
    /// <summary>
    /// Plant types in kill order; between events it holds 0 to 4 entries.
    /// </summary>
    private List<System.Type> plantTypes = new List<System.Type>();

    public VampireChefSubDungeonHandler() : base(5)
    {
        typeList.Add(typeof(EnemyDeathEvent));

        plantTypes = new List<System.Type>();
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // IsSubclassOf is strict, so an enemy of exactly BloodPlantBase is ignored. The copies
        // spawned below are plant types too, so killing one of them also counts.
        if (_event.enemy.GetType().IsSubclassOf(typeof(BloodPlantBase)))
        {
            plantTypes.Add(_event.enemy.GetType());

            if (plantTypes.Count < 5)
            {
                // Count is 1 to 4 here, so the first kill is shown at (1, 7) and the fourth at (4,
                // 7); the fifth kill gets no copy.
                EventManager.AddEvent(new EnemySpawnEvent(plantTypes[plantTypes.Count - 1], 11, GameManager.gridManager.CurrentGrid, new GridPos(plantTypes.Count, 7), null));
            }

            if(plantTypes.Count == 5)
            {
                bool success = false;
                // The five orders differ within their first two entries, so at most one branch
                // runs. For example, kills in the order 1, 1, 2, 1, 2 add 5 max health.
                if (plantTypes[0] == typeof(BloodPlant1) && plantTypes[1] == typeof(BloodPlant1) && plantTypes[2] == typeof(BloodPlant2) && plantTypes[3] == typeof(BloodPlant1) && plantTypes[4] == typeof(BloodPlant2))
                {
                    _event.player.HealthMax = _event.player.HealthMax + 5;
                    success = true;
                }
                if (plantTypes[0] == typeof(BloodPlant3) && plantTypes[1] == typeof(BloodPlant3) && plantTypes[2] == typeof(BloodPlant3) && plantTypes[3] == typeof(BloodPlant4) && plantTypes[4] == typeof(BloodPlant2))
                {
                    _event.player.ManaMax = _event.player.ManaMax + 1;
                    success = true;
                }
                if (plantTypes[0] == typeof(BloodPlant2) && plantTypes[1] == typeof(BloodPlant5) && plantTypes[2] == typeof(BloodPlant2) && plantTypes[3] == typeof(BloodPlant5) && plantTypes[4] == typeof(BloodPlant1))
                {
                    _event.player.BaseDamage = _event.player.BaseDamage + 1;
                    success = true;
                }
                if (plantTypes[0] == typeof(BloodPlant4) && plantTypes[1] == typeof(BloodPlant1) && plantTypes[2] == typeof(BloodPlant5) && plantTypes[3] == typeof(BloodPlant3) && plantTypes[4] == typeof(BloodPlant5))
                {
                    _event.player.AddConversionAmount(20);
                    success = true;
                }
                if (plantTypes[0] == typeof(BloodPlant4) && plantTypes[1] == typeof(BloodPlant3) && plantTypes[2] == typeof(BloodPlant3) && plantTypes[3] == typeof(BloodPlant4) && plantTypes[4] == typeof(BloodPlant5))
                {
                    _event.player.BonusDamagePercentage += 5;
                    success = true;
                }

                // i runs 1 to 5. Columns 1 to 4 hold the copies and are removed, while the effect
                // and sound play in all five columns, including (5, 7).
                for (int i = 1; i < 6; i++)
                {
                    if(i < 5)
                    {
                        EventManager.AddEvent(new EnemyQuietRemoveEvent(GameManager.gridManager.CurrentGrid.GetEnemy(i, 7)));
                    }

                    if (success)
                    {
                        EventManager.AddEvent(new AnimBlinkEvent(new GridPos(i, 7), 0.001f));
                        EventManager.AddEvent(new AudioPietyGainEvent(0f));
                    }
                    else
                    {
                        EventManager.AddEvent(new AnimMightLoadEvent(new GridPos(i, 7), 0.01f));
                        EventManager.AddEvent(new AudioPietyLossEvent(0f));
                    }
                }

                // The next kill starts a new sequence at column 1, whether or not this one
                // matched.
                plantTypes.Clear();
            }
        }
    }
}
