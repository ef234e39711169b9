/*
 * Event carrying a player plus perk and flaw lists of ints, stored as passed.
 */
using System.Collections.Generic;
using UnityEngine;

public class TeddyBearRemoveEvent : GameEvent 
{
	public PlayerObject player;
	public List<int> perk;
	public List<int> flaw;
	
	public TeddyBearRemoveEvent(PlayerObject _player, List<int> _perk, List<int> _flaw)
	{
		player = _player;
		perk = _perk;
		flaw = _flaw;
	}
}
