/*
 * Holds one player profile's settings and progress in a form that XmlSerializer can write.
 * Dictionaries are kept as pairs of parallel lists, with keys in one list and values at the same
 * index in another, and the dictionary properties rebuild or refill those lists on each access.
 * Each list also has an XML_ array property whose getter copies it out and whose setter clears and
 * refills the existing list, while the List and dictionary properties are marked XmlIgnore.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

public class SaveData
{
	public string profileName;
	public int version;
	public int kingdomGold;
	public int orderStamp;
	public int orderStampUpload;
	public bool tutorialEnabled = false;
	public bool newQuests = false;
	public bool newPuzzles = false;
	public bool autoAdvance = true;
	public float volumeMaster = 1f;
	public TypeWrapper goldenMultiplierDungeon = new TypeWrapper();
	/// <summary>
	/// monsterHeads and monsterValues are parallel: the value at index f belongs to the type at
	/// index f.
	/// </summary>
	public List<TypeWrapper> monsterHeads = new List<TypeWrapper>();
	public List<int> monsterValues = new List<int>();
	public List<GameEvent> kingdomBuilderList = new List<GameEvent>();
	/// <summary>
	/// Same pairing as the monster lists: encouragementValues[f] is the count for
	/// encouragementKeys[f].
	/// </summary>
	public List<string> encouragementKeys = new List<string>();
	public List<int> encouragementValues = new List<int>();
	public List<string> codexEntries = new List<string>();
	public List<string> codexEntriesNew = new List<string>();
		
	public int Version
	{
		get { return version; }
		set { version = value; }
	}

	public bool TutorialEnabled
	{ 
		get { return tutorialEnabled; }
		set { tutorialEnabled = value; }
	}

	public bool AutoAdvance
	{ 
		get { return autoAdvance; }
		set { autoAdvance = value; }
	}

	public int OrderStamp
	{
		get { return orderStamp; }
		set { orderStamp = value; }
	}
	

	public int OrderStampUpload
	{
		get { return orderStampUpload; }
		set { orderStampUpload = value; }
	}
	
	public string ProfileName
    {
		get { return profileName; }
		set { profileName = value; }
	}
	
	public int KingdomGold
	{
		get { return kingdomGold; }
		set { kingdomGold = value; }
	}

	public bool NewQuests
	{
		get { return newQuests; }
		set { newQuests = value; }
	}

	public bool NewPuzzles
	{
		get { return newPuzzles; }
		set { newPuzzles = value; }
	}

	public float VolumeMaster
	{
		get { return volumeMaster; }
		set { volumeMaster = value; }
	}

	public TypeWrapper GoldenMultiplierDungeon
    {
		get { return goldenMultiplierDungeon; }
        set { goldenMultiplierDungeon = value; }
	}

    [XmlIgnore()]
	public List<GameEvent> KingdomBuilderList
    {
        get { return kingdomBuilderList; }
        set { kingdomBuilderList = value; }
	}

	[XmlIgnore()] // Unity dictionaries are currently not serializable
	public Dictionary<Type, int> MonsterTrophyValues
	{
		get 
		{
			// Builds a new dictionary on every read, so changes made to the returned dictionary
			// are not stored until it is assigned back through the setter. Add throws on a
			// repeated type, and monsterValues must be at least as long as monsterHeads.
			Dictionary<Type, int> encounterDictionary = new Dictionary<Type, int>();
			for(int f = 0; f < monsterHeads.Count; f++)
			{
				encounterDictionary.Add(monsterHeads[f].Type, monsterValues[f]);
			}
			
			return encounterDictionary;
		}
		set 
		{
			// Replaces both lists wholesale; for {typeof(A):3, typeof(B):5} the lists become [A,
			// B] and [3, 5], in the dictionary's enumeration order.
			monsterHeads.Clear();
			monsterValues.Clear();
			
			foreach(Type key in value.Keys)
			{
				monsterHeads.Add(new TypeWrapper(key));
				monsterValues.Add(value[key]);
			}
		}
	}

	[XmlIgnore()] // Unity dictionaries are currently not serializable
	public Dictionary<string, int> EncouragementValues
	{
		get 
		{
			// As with MonsterTrophyValues, a copy is built per read; duplicate keys throw and the
			// values list must cover every key index.
			Dictionary<string, int> encouragementDictionary = new Dictionary<string, int>();
			for(int f = 0; f < encouragementKeys.Count; f++)
			{
				encouragementDictionary.Add(encouragementKeys[f], encouragementValues[f]);
			}
			
			return encouragementDictionary;
		}
		set 
		{
			encouragementKeys.Clear();
			encouragementValues.Clear();
			
			foreach(string key in value.Keys)
			{
				encouragementKeys.Add(key);
				encouragementValues.Add(value[key]);
			}
		}
	}

	[XmlIgnore()]
	public List<string> CodexEntries
	{
		get { return codexEntries; }
		set { codexEntries = value; }
	}

	[XmlIgnore()]
	public List<string> CodexEntriesNew
	{
		get { return codexEntriesNew; }
		set { codexEntriesNew = value; }
	}



    public GameEvent[] XML_KingdomBuilderList
    {
        get { return kingdomBuilderList.ToArray(); }
        // Refills the same list instance rather than replacing it, so references handed out by
        // KingdomBuilderList stay current; a null array throws after the list has already been
        // cleared.
        set { kingdomBuilderList.Clear(); kingdomBuilderList.AddRange(value); }
    }
    public TypeWrapper[] XML_MonsterHeads
    {
        get { return monsterHeads.ToArray(); }
        set { monsterHeads.Clear(); monsterHeads.AddRange(value); }
    }
    public int[] XML_MonsterValues
    {
        get { return monsterValues.ToArray(); }
        set { monsterValues.Clear(); monsterValues.AddRange(value); }
    }
    public string[] XML_EncouragementKeys
    {
        get { return encouragementKeys.ToArray(); }
        set { encouragementKeys.Clear(); encouragementKeys.AddRange(value); }
    }
    public int[] XML_EncouragementValues
    {
        get { return encouragementValues.ToArray(); }
        set { encouragementValues.Clear(); encouragementValues.AddRange(value); }
    }
    public string[] XML_CodexEntries
    {
        get { return codexEntries.ToArray(); }
        set { codexEntries.Clear(); codexEntries.AddRange(value); }
    }
    public string[] XML_CodexEntriesNew
    {
		get { return codexEntriesNew.ToArray(); }
		set { codexEntriesNew.Clear(); codexEntriesNew.AddRange(value); }
    }
}
