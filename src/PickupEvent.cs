/*
 * Event carrying a grid position and the pickup list that GameManager.gridManager.CurrentGrid
 * returns for that spot at construction.
 */
using UnityEngine;
using System.Collections.Generic;

public class PickupEvent : GameEvent 
{
    public int xGridPos;
    public int yGridPos;
	public List<PickupBase> items;
	
    public PickupEvent(int _xGridPos, int _yGridPos) 
	{				
        xGridPos = _xGridPos;
        yGridPos = _yGridPos;
		// The list comes from the current grid, so the event belongs to whichever grid is current
		// when it is built.
		items = GameManager.gridManager.CurrentGrid.GetPickupList(xGridPos, yGridPos);
    }
}
