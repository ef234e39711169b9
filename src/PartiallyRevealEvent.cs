/*
 * Event carrying a GridLevel together with an x and y grid position on it.
 */
using UnityEngine;

public class PartiallyRevealEvent : GameEvent 
{
	public GridLevel grid;
    public int xGridPos;
    public int yGridPos;
   
    public PartiallyRevealEvent(GridLevel _grid, int _xGridPos, int _yGridPos) 
	{
		grid = _grid;
        xGridPos = _xGridPos;
        yGridPos = _yGridPos;
    }
}
