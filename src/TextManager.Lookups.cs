/*
 * Provides text lookups and layout helpers on a lazily created shared TextManager: keyed strings,
 * random shop and character names, cached fonts, measured character widths, word wrapping and
 * colour codes. Widths come from rendering each character once in a temporary text mesh and
 * caching it per font; StringWidth sums these after stripping markup spans from "!#" to "#!", and
 * GetWrappedStrings uses StringWidth to split text into lines.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class TextManager
{
	/// <summary>
	/// Creates the shared instance on the first call and returns that same one afterwards.
	/// </summary>
	public static TextManager getTextManager()
	{
		if(textManager == null)
		{
			textManager = new TextManager();
		}

		return textManager;
	}

	public string GetShopName()
	{
		string retVal = string.Empty;

		// Random.Range with int bounds excludes the upper one, so every index can be picked; an
		// empty list would make the index access throw.
		retVal = shopNameList1[Random.Range(0, shopNameList1.Count)] + " " + shopNameList2[Random.Range(0, shopNameList2.Count)];

		return retVal;
	}

	public string GetPotionShopName()
	{
		string retVal = string.Empty;

		retVal = shopNameList1[Random.Range(0, shopNameList1.Count)] + " " + shopNameList3[Random.Range(0, shopNameList3.Count)];

		return retVal;
	}

	public string GetCharacterName(PlayerClass _class, PlayerRace _race)
	{
		string retVal = string.Empty;

		List<string> nameList = new List<string>();
		List<string> surnameList = new List<string>();

		// Race picks the surname list and class picks the first-name list, by exact runtime type;
		// a type not listed leaves its list empty.
		if(_race.GetType() == typeof(RaceHuman)) { surnameList.AddRange(humanNameList); }
		if(_race.GetType() == typeof(RaceElf)) { surnameList.AddRange(elfNameList); }
		if(_race.GetType() == typeof(RaceDwarf)) { surnameList.AddRange(dwarfNameList); }
		if(_race.GetType() == typeof(RaceHalfling)) { surnameList.AddRange(halflingNameList); }
		if(_race.GetType() == typeof(RaceGnome)) { surnameList.AddRange(gnomeNameList); }
		if(_race.GetType() == typeof(RaceOrc)) { surnameList.AddRange(orcNameList); }
		if(_race.GetType() == typeof(RaceGoblin)) { surnameList.AddRange(goblinNameList); }
		if(_race.GetType() == typeof(RaceVampire)) { surnameList.AddRange(vampireSurnameList); }
		if(_race.GetType() == typeof(RaceHalfDragon)) { surnameList.AddRange(dragonSurnameList); }
		if(_race.GetType() == typeof(RaceGorgon)) { surnameList.AddRange(gorgonSurnameList); }

		if(_class.GetType() == typeof(ClassTutorialFighter)) { nameList.AddRange(fighterNameList); }
		if(_class.GetType() == typeof(ClassFighter)) { nameList.AddRange(fighterNameList); }
		if(_class.GetType() == typeof(ClassBerserker)) { nameList.AddRange(berserkerNameList); }
		if(_class.GetType() == typeof(ClassWarlord)) { nameList.AddRange(warlordNameList); }
		if(_class.GetType() == typeof(ClassThief)) { nameList.AddRange(thiefNameList); }
		if(_class.GetType() == typeof(ClassRogue)) { nameList.AddRange(rogueNameList); }
		if(_class.GetType() == typeof(ClassAssassin)) { nameList.AddRange(assassinNameList); }
		if(_class.GetType() == typeof(ClassPriest)) { nameList.AddRange(priestNameList); }
		if(_class.GetType() == typeof(ClassMonk)) { nameList.AddRange(monkNameList); }
		if(_class.GetType() == typeof(ClassPaladin)) { nameList.AddRange(paladinNameList); }
		if(_class.GetType() == typeof(ClassWizard)) { nameList.AddRange(wizardNameList); }
		if(_class.GetType() == typeof(ClassSorcerer)) { nameList.AddRange(sorcererNameList); }
		if(_class.GetType() == typeof(ClassBloodmage)) { nameList.AddRange(bloodmageNameList); }
		if(_class.GetType() == typeof(ClassTransmuter)) { nameList.AddRange(transmuterNameList); }
		if(_class.GetType() == typeof(ClassTinker)) { nameList.AddRange(tinkerNameList); }
		if(_class.GetType() == typeof(ClassCrusader)) { nameList.AddRange(crusaderNameList); }
		if(_class.GetType() == typeof(ClassVampire)) { nameList.AddRange(vampireNameList); }
		if(_class.GetType() == typeof(ClassGorgon)) { nameList.AddRange(gorgonNameList); }
		if(_class.GetType() == typeof(ClassHalfDragon)) { nameList.AddRange(dragonNameList); }

		// An empty list becomes one empty string, so an unknown class and race give just " ".
		if(nameList.Count == 0) { nameList.Add(string.Empty); }
		if(surnameList.Count == 0) { surnameList.Add(string.Empty); }

		retVal = nameList[Random.Range(0, nameList.Count)] + " " + surnameList[Random.Range(0, surnameList.Count)];

		return retVal;
	}

	/// <summary>
	/// Unknown keys give an empty string rather than throwing.
	/// </summary>
	public string GetText(string _key)
	{
		if(textMap.ContainsKey(_key))
		{
			return textMap[_key];
		}
		else
		{
			return string.Empty;
		}
	}

	public Font GetFont(string _fontPath)
	{
		if(fontList.ContainsKey(_fontPath))
		{
			return fontList[_fontPath];
		}
		else
		{
			// Loads from Resources on the first request for a path and caches whatever comes back
			// under that path.
			Font newFont = (Font)Resources.Load(_fontPath);
			fontList.Add(_fontPath, newFont);

			return newFont;
		}
	}

	public float StringWidth(string _string, Font _font)
	{
		float retVal = 0;

		string subString = _string.ToString();
		// Removes each span from "!#" through the next "#!", e.g. "a!#x#!b" is measured as "ab".
		while(subString.Contains("!#"))
		{
			subString = subString.Remove(subString.IndexOf("!#"), subString.IndexOf("#!") - subString.IndexOf("!#") + 2);
		}

		for(int i=0; i<subString.Length; i++)
		{
			retVal += CharWidth(subString[i], _font);
		}

		return retVal;
	}

	/// <summary>
	/// Widths are cached per font and character; an uncached character is measured once by
	/// rendering it in a throwaway text mesh.
	/// </summary>
	private float CharWidth(char _char, Font _font)
	{
		if(kerningInfo.ContainsKey(_font))
		{
			if(kerningInfo[_font].ContainsKey(_char))
			{
				return kerningInfo[_font][_char].x;
			}
			else
			{
				TextMeshBase textMesh = TextMeshBase.CreateNew(_font);
				TextMesh tmesh = textMesh.TextMesh;
				Vector2 retVal = new Vector2();

				if(_font.HasCharacter(_char))
				{
					tmesh.text = _char.ToString();
					retVal.x = tmesh.renderer.bounds.size.x;
					retVal.y = tmesh.renderer.bounds.size.y;
				}

				// A space is measured as the width of "i i" minus that of "ii".
				if(_char == ' ' )
				{
					tmesh.text = "i i";
					retVal.x = tmesh.renderer.bounds.size.x;
					retVal.y = tmesh.renderer.bounds.size.y;
					tmesh.text = "ii";
					retVal.x -= tmesh.renderer.bounds.size.x;
					retVal.y -= tmesh.renderer.bounds.size.y;
				}

				GameObject.Destroy(tmesh);
				textMesh.Destroy();
				// A character the font lacks, other than space, is cached with width 0.
				kerningInfo[_font].Add(_char, retVal);
				return retVal.x;
			}
		}
		else
		{
			// Adds an empty cache for the font and retries, which then takes the measuring branch.
			kerningInfo.Add(_font, new Dictionary<char, Vector2>());
			return CharWidth(_char, _font);
		}
	}

	public List<string> GetWrappedStrings(string _text, float _width, Font _font)
	{
		string remainingText = _text.ToString();

		// Empty text gives a single " " line.
		if(remainingText.Length == 0)
		{
			List<string> zeroRetVal = new List<string>();
			zeroRetVal.Add(" ");
			return zeroRetVal;
		}

		string[] paragraphs = remainingText.Split('\n');

		// Each newline-separated paragraph is wrapped on its own and the results concatenated in
		// order.
		if(paragraphs.Length > 1)
		{
			List<string> multiRetVal = new List<string>();
			foreach(string s in paragraphs)
			{
				multiRetVal.AddRange(GetWrappedStrings(s, _width, _font));
			}
			return multiRetVal;
		}

		string[] words = remainingText.Split(' ');

		List<string> retVal = new List<string>();
		string tempString = string.Empty;

		foreach(string s in words)
		{
			// Ends the current line when it is already too wide or adding a space and the next
			// word would make it so.
			if(StringWidth(tempString, _font) > _width || StringWidth(tempString + " " + s, _font) > _width)
			{
				retVal.Add(tempString);
				// When the finished line contains markup, its last "!#...#!" span starts the next
				// line.
				if(tempString.Contains("!#"))
				{
					tempString = tempString.Substring(tempString.LastIndexOf("!#"), tempString.LastIndexOf("#!") - tempString.LastIndexOf("!#") + 2);
				}
				else
				{
					tempString = string.Empty;
				}
			}

			// Zero width means nothing visible yet, so the word goes in without a leading space.
			if(StringWidth(tempString, _font) > 0)
			{
				tempString = tempString + " " + s;
			}
			else
			{
				tempString += s;
			}
		}

		if(StringWidth(tempString, _font) > 0)
		{
			retVal.Add(tempString);
		}

		return new List<string>(retVal);
	}

	/// <summary>
	/// Single letters map to fixed colours; anything else is read as comma-separated r,g,b with
	/// optional a, culture-invariant, e.g. "1,0.5,0" gives Color(1, 0.5, 0, 1); fewer than three
	/// parts throws.
	/// </summary>
	public Color ParseColor(string _colorString)
	{
		switch(_colorString)
		{
		case "a": return Color.red;
		case "b": return new Color(0.3f, 1.0f, 1.0f, 1.0f);
		case "g": return Color.green;
		case "w": return Color.white;
		case "y": return new Color(0.73f, 0.68f, 0.00f);
		case "m": return Color.magenta;
		case "c": return Color.cyan;
		case "o": return new Color(0.768f, 0.345f, 0.1f);
		case "x": return Color.black;
		default:
			string[] rgb = _colorString.Split(',');
			float r = float.Parse(rgb[0], System.Globalization.CultureInfo.InvariantCulture);
			float g = float.Parse(rgb[1], System.Globalization.CultureInfo.InvariantCulture);
			float b = float.Parse(rgb[2], System.Globalization.CultureInfo.InvariantCulture);

			float a = 1;
			if(rgb.Length > 3) { a = float.Parse(rgb[3], System.Globalization.CultureInfo.InvariantCulture); }
			return new Color(r, g, b, a);
		}
	}

	/// <summary>
	/// Replaces every character except spaces and newlines with '?', keeping the layout, e.g. "ab
	/// c" gives "?? ?".
	/// </summary>
	public static string ConvertToHiddenString(string _startingString)
	{
		char[] startArray = _startingString.ToCharArray();
		
		for(int i=0; i<startArray.Length; i++)
		{
			if(startArray[i] != ' ' && startArray[i] != '\n')
			{
				startArray[i] = '?';
			}
		}
		return new string(startArray);
	}
}
