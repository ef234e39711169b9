/*
 * Event naming a puzzle type through a TypeWrapper that the PuzzleType property reads and
 * replaces; ToString appends the wrapper's TypeString.
 */
using UnityEngine;

public class AddPuzzleEvent : GameEvent 
{	
	public TypeWrapper puzzleType;
	
	/// <summary>
	/// Parameterless form leaves puzzleType null until PuzzleType is assigned.
	/// </summary>
	public AddPuzzleEvent()
	{
		
	}
	
	public AddPuzzleEvent(System.Type _puzzleType)
	{		
		puzzleType = new TypeWrapper(_puzzleType);
	}
	
	public TypeWrapper PuzzleType
	{
		get {return puzzleType;}
		set {puzzleType = value;}
	}
	
	public override string ToString()
	{
		return base.ToString() + " adding new puzzle " + puzzleType.TypeString;
	}
}
