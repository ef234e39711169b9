/*
 * Event carrying a monster type wrapped in a TypeWrapper and an int value, each also read and
 * replaced through a property.
 */
using UnityEngine;

public class MonsterTrophySalesEvent : GameEvent 
{    	
	public TypeWrapper monsterType;
	public int myValue;
	
	/// <summary>
	/// Parameterless form leaves both fields at their defaults and does not touch storeEvent,
	/// unlike the typed overload.
	/// </summary>
	public MonsterTrophySalesEvent()
	{
		
	}
	
	public MonsterTrophySalesEvent(System.Type _monsterType, int _value)
	{		
		monsterType = new TypeWrapper(_monsterType);				
		myValue = _value;
		
		storeEvent = false;
	}
	
	public TypeWrapper MonsterType
	{
		get {return monsterType;}
		set {monsterType = value;}
	}
	
	public int Value
	{
		get {return myValue;}
		set {myValue = value;}
	}	
}
