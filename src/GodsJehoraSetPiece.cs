/*
 * Builds a cave-tiled labyrinth set piece, queues a JehoraDungeonEvent on the built grid and
 * reveals it. FinalisePickups puts the altar and quest trigger on (9, 9) and places guardians on
 * the odd-numbered cells.
 */
using UnityEngine;

public class GodsJehoraSetPiece : DungeonBuilderBase
{
    public GodsJehoraSetPiece()
        : base()
    {
    
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new JehoraLabyrinthGenerator(false), new CaveTileset(), _isRoot);
        EventManager.AddEvent(new JehoraDungeonEvent(myGrid));
        RevealGrid();
    }
    
    protected override void FinalisePickups()
    {
        // QUEST ITEMS
        // ALTAR HERE
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodJehoraJeheyu() }, new GridPos(9, 9));
        // JEHORA QUEST ITEM HERE
        AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(FindJehoraEvent), "textures/Blank" }, new GridPos(9, 9));

        // Steps of 2 from 1 give the odd coordinates 1 to 9, five per axis, for 25 cells. Skipping
        // (1, 1) and the altar cell (9, 9) leaves 23 guardian spawns.
        for (int x = 1; x < 10; x += 2)
        {
            for (int y = 1; y < 10; y += 2)
            {
                if ((x != 1) || (y != 1))
                {
                    if ((x != 9) || (y != 9))
                    {
                        EventManager.AddEvent(new EnemySpawnEvent(typeof(JehoraGuardian), 10, myGrid, new GridPos(x, y), null));
                    }
                }
            }
        }

        base.FinalisePickups();
    }
}
