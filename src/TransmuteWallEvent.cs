/*
 * Event carrying the transmutation seal item, a GridLevel, and the x and y grid position on that
 * level.
 */
using UnityEngine;

public class TransmuteWallEvent : GameEvent 
{
	public InventoryItem transmutationSeal;    	
	public GridLevel grid;
	public int gridX;
	public int gridY;
	
	public TransmuteWallEvent(InventoryItem _transmutationSeal, GridLevel _grid, int _gridX, int _gridY) 
	{
		transmutationSeal = _transmutationSeal;						
		grid = _grid;
		gridX = _gridX;
		gridY = _gridY;
	}
}
