/*
 * Event carrying the grid position under the mouse, with storeEvent set to false; ToString appends
 * its x and y.
 */
using UnityEngine;

public class MouseOverGridEvent : GameEvent 
{
	public GridPos gridPos;
	
	public MouseOverGridEvent(GridPos _gridPos)
	{
		gridPos = _gridPos;
		
		storeEvent = false;
	}
	
	public override string ToString()
	{
		return base.ToString() + " mouse in grid block x: " + gridPos.x + " y: " + gridPos.y;
	}
}
