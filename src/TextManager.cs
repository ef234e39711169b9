using UnityEngine;
using System.Collections.Generic;
using Ionic.Zlib;

public partial class TextManager
{
    /// <summary>
    /// Single shared instance for the game; the field is static so every caller reaches the same
    /// text maps, fonts and name pools.
    /// </summary>
    static private TextManager textManager;

    /* ---VALUES--- */
    private Dictionary<string, string> textMap;
    /// <summary>
    /// Kerning is kept per font, then per character, so two fonts can hold different offsets for
    /// the same glyph.
    /// </summary>
    private Dictionary<Font, Dictionary<char, Vector2>> kerningInfo;
    //A list of the fonts we have at our disposal
    protected Dictionary<string, Font> fontList;

    /* --THINGS THAT WOULD PROBABLY BE BTTER OFF IN DIFFERENT CLASSES-- */
    private List<string> shopNameList1;
    /// <summary>
    /// The three shop name lists are separate pools, presumably so a shop name can be put together
    /// from one part of each.
    /// </summary>
    private List<string> shopNameList2;
    private List<string> shopNameList3;

    //Start race name lists
    //Humans
    private List<string> humanNameList;

    //Elves
    private List<string> elfNameList;

    //Dwarves
    private List<string> dwarfNameList;

    //Halfings
    private List<string> halflingNameList;

    //Gnomes
    private List<string> gnomeNameList;

    //Orcs
    private List<string> orcNameList;

    //Goblins
    private List<string> goblinNameList;

    //Dragonkin
    private List<string> dragonSurnameList;

    //Vampires
    private List<string> vampireSurnameList;

    //Gorgons 
    private List<string> gorgonSurnameList;

    //Start fighter name lists
    //Fighters
    private List<string> fighterNameList;

    //Berserkers
    private List<string> berserkerNameList;

    //Warlords
    private List<string> warlordNameList;

    //Thieves
    private List<string> thiefNameList;

    //Rogues
    private List<string> rogueNameList;

    //Assassins
    private List<string> assassinNameList;

    //Priests
    private List<string> priestNameList;

    //Monks
    private List<string> monkNameList;

    //Paladins
    private List<string> paladinNameList;

    //Wizards
    private List<string> wizardNameList;

    //Sorcerers
    private List<string> sorcererNameList;

    //Transmuters
    private List<string> transmuterNameList;

    //Tinkerers
    private List<string> tinkerNameList;

    //Bloodmages
    private List<string> bloodmageNameList;

    //Crusaders
    private List<string> crusaderNameList;

    //vampires
    private List<string> vampireNameList;

    //dragons
    private List<string> dragonNameList;

    //gorgons
    private List<string> gorgonNameList;

    /// <summary>
    /// Static, so one lookup index map is shared by every TextManager rather than held per
    /// instance.
    /// </summary>
    private static Dictionary<string, int> lookupIndexMap;

    /// <summary>
    /// Fills the text map and every name list from Resources/Text.txt (format at the top of that
    /// file: key=value a line, "\n" in a value is a line break, a name list is names joined by "|").
    /// </summary>
    private TextManager()
    {
        textMap = new Dictionary<string, string>();
        kerningInfo = new Dictionary<Font, Dictionary<char, Vector2>>();
        fontList = new Dictionary<string, Font>();

        TextAsset textFile = (TextAsset)Resources.Load("Text");
        foreach(string fileLine in textFile.text.Split('\n'))
        {
            string line = fileLine.TrimEnd('\r');
            int split = line.IndexOf('=');
            // Blank lines, comment lines and lines without a key are skipped.
            if(line.StartsWith("#") || split < 1)
            {
                continue;
            }
            textMap[line.Substring(0, split)] = line.Substring(split + 1).Replace("\\n", "\n");
        }

        shopNameList1 = GetNameList("NameList_Shop1");
        shopNameList2 = GetNameList("NameList_Shop2");
        shopNameList3 = GetNameList("NameList_Shop3");

        humanNameList = GetNameList("NameList_Human");
        elfNameList = GetNameList("NameList_Elf");
        dwarfNameList = GetNameList("NameList_Dwarf");
        halflingNameList = GetNameList("NameList_Halfling");
        gnomeNameList = GetNameList("NameList_Gnome");
        orcNameList = GetNameList("NameList_Orc");
        goblinNameList = GetNameList("NameList_Goblin");
        dragonSurnameList = GetNameList("NameList_DragonSurname");
        vampireSurnameList = GetNameList("NameList_VampireSurname");
        gorgonSurnameList = GetNameList("NameList_GorgonSurname");

        fighterNameList = GetNameList("NameList_Fighter");
        berserkerNameList = GetNameList("NameList_Berserker");
        warlordNameList = GetNameList("NameList_Warlord");
        thiefNameList = GetNameList("NameList_Thief");
        rogueNameList = GetNameList("NameList_Rogue");
        assassinNameList = GetNameList("NameList_Assassin");
        priestNameList = GetNameList("NameList_Priest");
        monkNameList = GetNameList("NameList_Monk");
        paladinNameList = GetNameList("NameList_Paladin");
        wizardNameList = GetNameList("NameList_Wizard");
        sorcererNameList = GetNameList("NameList_Sorcerer");
        transmuterNameList = GetNameList("NameList_Transmuter");
        tinkerNameList = GetNameList("NameList_Tinker");
        bloodmageNameList = GetNameList("NameList_Bloodmage");
        crusaderNameList = GetNameList("NameList_Crusader");
        vampireNameList = GetNameList("NameList_Vampire");
        dragonNameList = GetNameList("NameList_Dragon");
        gorgonNameList = GetNameList("NameList_Gorgon");
    }

    private List<string> GetNameList(string _key)
    {
        return new List<string>(GetText(_key).Split('|'));
    }
}
