/*
 * Builds a 10 by 10 damp-dungeon set piece, reveals it, and fills it with randomly chosen plant
 * enemies. FinalisePickups puts the quest trigger and altar on (0, 0). For every other cell except
 * (9, 9) it draws a type from PickPlant and queues an enemy spawn, so each build queues 98 spawns.
 */
using UnityEngine;
using System.Collections.Generic;

public class GodsEarthmotherSetPiece : DungeonBuilderBase
{
    public GodsEarthmotherSetPiece()
        : base()
    {
    
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new EarthmotherGenerator(10, 10), new DungeonDampTileset(), _isRoot);
        RevealGrid();
    }

    /// <summary>
    /// Returns one of seven types with equal chance. Random.Range with int bounds excludes the
    /// upper bound, so the index runs from 0 to 6 and the guardian comes up about one time in
    /// seven.
    /// </summary>
    private System.Type PickPlant()
    {
        List<System.Type> types = new List<System.Type>();

        types.Add(typeof(Plant));
        types.Add(typeof(PoisonPlant));
        types.Add(typeof(ManaBurnPlant));
        types.Add(typeof(BarbPlant));
        types.Add(typeof(ErodePlant));
        types.Add(typeof(AcidPlant));

        types.Add(typeof(EarthmotherGuardian));

        return types[Random.Range(0, types.Count)];
    }
    
    protected override void FinalisePickups()
    {
        // QUEST ITEMS

        // EARTHMOTHER QUEST ITEM HERE
        AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(FindEarthmotherEvent), "textures/Blank" }, new GridPos(0, 0));
        // ALTAR HERE
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodEarthmother() }, new GridPos(0, 0));


        // These loop bounds match the 10 by 10 size passed to EarthmotherGenerator in Build.
        for (int x = 0; x < 10; x++)
        {
            for (int y = 0; y < 10; y++)
            {
                if ((x != 0) || (y != 0))
                {
                    if ((x != 9) || (y != 9))
                    {
                        System.Type PlantType = PickPlant();

                        if (PlantType == typeof(EarthmotherGuardian))
                        {
                            EventManager.AddEvent(new EnemySpawnEvent(PlantType, 9, myGrid, new GridPos(x, y), null));
                        }
                        else
                        {
                            EventManager.AddEvent(new EnemySpawnEvent(PlantType, 11, myGrid, new GridPos(x, y), null));
                        }
                    }
                }
            }
        }

        base.FinalisePickups();
    }
}
