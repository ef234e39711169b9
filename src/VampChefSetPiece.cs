/*
 * Builds a cave-tileset level, registers a VampireChefSubDungeonHandler and reveals the grid. It
 * then fills a 5 by 5 block with random blood plants and adds a level 1 VampireChef at (7, 4).
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class VampChefSetPiece : DungeonBuilderBase
{
    public VampChefSetPiece() : base() { }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        base.BuildLevel(_gridManager, new VampChefSetPieceGenerator(), new CaveTileset(), _isRoot);

        EventManager.AddHandler(new VampireChefSubDungeonHandler());

        RevealGrid();
    }

    /// <summary>
    /// Builds the five-type list on each call and returns one type with equal odds, since Range(0,
    /// 5) gives 0 to 4.
    /// </summary>
    private Type PickPlant()
    {
        List<Type> plants = new List<Type> {
             typeof(BloodPlant1),
             typeof(BloodPlant2),
             typeof(BloodPlant3),
             typeof(BloodPlant4),
             typeof(BloodPlant5)
        };

        return plants[UnityEngine.Random.Range(0, plants.Count)];
    }

    protected override void FinalisePickups()
    {
        // x and y both run from 1 to 5, so 25 level 11 plants are queued and each plant's type is
        // drawn separately.
        for (int x = 1; x < 6; x++)
        {
            for (int y = 1; y < 6; y++)
            {
                EventManager.AddEvent(new EnemySpawnEvent(PickPlant(), 11, myGrid, new GridPos(x, y)));
            }
        }
        EventManager.AddEvent(new EnemySpawnEvent(typeof(VampireChef), 1, myGrid, new GridPos(7, 4)));
        base.FinalisePickups();
    }
}
