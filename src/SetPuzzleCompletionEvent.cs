/*
 * Event naming a dungeon type through a TypeWrapper that the DungeonType property reads and
 * replaces; ToString appends the wrapper's TypeString.
 */
using UnityEngine;

public class SetPuzzleCompletionEvent : GameEvent 
{	
	public TypeWrapper dungeonType;
	
	/// <summary>
	/// Parameterless form leaves dungeonType null until DungeonType is assigned.
	/// </summary>
	public SetPuzzleCompletionEvent()
	{		
	}
	
	public SetPuzzleCompletionEvent(System.Type _dungeonType)
	{		
		dungeonType = new TypeWrapper(_dungeonType);
	}
	
	public TypeWrapper DungeonType
	{
		get {return dungeonType;}
		set {dungeonType = value;}
	}
	
	public override string ToString()
	{
		return base.ToString() + " marking puzzle tied to dungeon " + dungeonType.TypeString;
	}
}
