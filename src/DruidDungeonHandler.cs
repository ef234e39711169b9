/*
 * When a DruidBoss blinks, up to ten plants are seeded on the current grid. Each plant goes on a
 * random clear cell, which is marked Occupied before the plant's spawn event is queued. Each plant
 * also gets a poison animation event at its cell.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DruidDungeonHandler : GameEventHandler
{
	#region class attributes
	int killNum;
	GridLevel grid;
	#endregion

	public DruidDungeonHandler() : base(5)
	{
		typeList.Add(typeof(EnemyBlinkEvent));
    }

    /// <summary>
    /// Picks a plant type uniformly, since Random.Range over ints excludes its upper bound. With
    /// one entry in the list, the result is always ManaBurnPlant.
    /// </summary>
    private Type PickPlant()
    {
        List<Type> types = new List<Type>();
		types.Add( typeof(ManaBurnPlant) );
        return types[UnityEngine.Random.Range(0, types.Count)];
    }

    private void SpawnPlants(int _plantNum)
    {
        GridLevel grid = GameManager.gridManager.CurrentGrid;
		// Caps the request at the number of clear blocks. For example, 10 requested with 6 clear
		// cells gives 6 plants.
		if (grid.CountClearBlocks() < _plantNum)
		{
			_plantNum = grid.CountClearBlocks();
		}
        for (int i = 0; i < _plantNum; i++)
        {
			GridPos plantPos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
			//set plants to occupied to ensure no other spawns
			grid.terrain[plantPos.x, plantPos.y].Flags = grid.terrain[plantPos.x, plantPos.y].Flags | GridFlags.Occupied;
			EventManager.AddEvent( new EnemySpawnEvent(PickPlant(), 11, grid, plantPos, null) );
				
			EventManager.AddEvent(new AnimPoisonEvent( plantPos, 0f ));
		}

	}


	public virtual void ProcessGameEvent(EnemyBlinkEvent _event)
	{
		if (_event.enemy.GetType() == typeof(DruidBoss))
		{
			SpawnPlants(10);
		}
	}
}
