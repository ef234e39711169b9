/*
 * Bit flags naming what an effect can target; they combine with OR.
 */
using UnityEngine;

public enum Affects{
	None 	= 0, 
	Player	= (1 << 0 ), 
	Enemy 	= ( 1 << 1 ),
	Item 	= ( 1 << 2 )
}
