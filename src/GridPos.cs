/*
 * Holds a mutable grid coordinate that defaults to (-1, -1), can be copied, and compares equal by
 * x and y rather than by reference.
 */
using UnityEngine;

public class GridPos {
	public int x;
	public int y;
	
	public GridPos(){
		x = -1;
		y = -1;
	}
	
	public GridPos(int _x, int _y)
	{
		x = _x;
		y = _y;
	}
	
	public GridPos(GridPos _pos)
	{
		x = _pos.x;
		y = _pos.y;
	}
	
	public static bool operator == (GridPos _a, GridPos _b)
	{
		if(_a.x == _b.x && _a.y == _b.y)
		{
			return true;
		}
		return false;
	}
	
	public static bool operator != (GridPos _a, GridPos _b)
	{
		if(_a.x != _b.x || _a.y != _b.y)
		{
			return true;
		}
		return false;
	}
}
