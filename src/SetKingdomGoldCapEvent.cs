/*
 * Event carrying an int gold cap, also read and replaced through GoldCap.
 */
using UnityEngine;

public class SetKingdomGoldCapEvent : GameEvent 
{ 	
	public int goldCap;
	
	/// <summary>
	/// Parameterless form leaves goldCap at 0 and does not touch storeEvent.
	/// </summary>
	public SetKingdomGoldCapEvent()
	{
		
	}
	
	public SetKingdomGoldCapEvent(int _goldCap)
	{		
		goldCap = _goldCap;
		
		storeEvent = false;
	}
	
	public int GoldCap
	{
		get {return goldCap;}
		set {goldCap = value;}
	}
}
