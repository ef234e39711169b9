/*
 * Base for regions. It holds a list of sub-dungeon types, an integer frequency and a quest list,
 * all set in the constructor and exposed through read-write properties. Subclass constructors run
 * after this one, so they can append types and replace the frequency.
 */
using System;
using System.Collections.Generic;
using CodeControl;
using Caldenex.CodeControl;
using BrireraTween;
using Ionic.Zlib;

public class RegionBase
{
	
	protected List<Type> subDungeonList;
	protected int frequency;
	protected List<QuestBase> questList;
	
	public RegionBase()
	{
		subDungeonList = new List<Type>();
		// Default frequency; only the global secret regions change it, to 4.
		frequency = 5;
		questList = new List<QuestBase>();
	}

	public List<Type> SubDungeonList
	{
		get { return subDungeonList; }
		set { subDungeonList = value; }
	}
	
	public int Frequency
	{
		get { return frequency; }
		set { frequency = value; }
	}
	
	public List<QuestBase> QuestList
	{
		get { return questList; }
		set { questList = value; }
	}
}
