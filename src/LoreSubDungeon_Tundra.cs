using UnityEngine;

/// <summary>
/// Builds a 5-by-5 blank room on the necro tileset, adds five gold events, and picks one of ten
/// tundra lore indices. The index forms the key shared by a LoreHandler and a signpost and selects
/// one extra spawn from the branches for 0 to 9, before the base pickup step.
/// </summary>
public class LoreSubDungeon_Tundra : DungeonBuilderBase
{
	public LoreSubDungeon_Tundra()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new BlankGenerator(5, 5), new NecroTileset(), _isRoot);
	}

	protected override void FinalisePickups()
	{
		Chooser chooser = new Chooser(new object[3] { 1, 2, 3 }, _choiceRepeats: true);
		AddMultipleItemEvents(5, typeof(GoldSpawnEvent), chooser);
		TextManager textManager = TextManager.getTextManager();
		// The integer Range excludes 10, so num is 0 to 9 and always one digit; every key gets the
		// pad, e.g. 9 gives "DungeonLore_Tundra_Sign009".
		int num = Mathf.FloorToInt(UnityEngine.Random.Range(0, 10));
		string text = num.ToString();
		if (text.Length < 2)
		{
			text = "0" + text;
		}
		string text2 = "DungeonLore_Tundra_Sign0" + text;
		EventManager.AddHandler(new LoreHandler(myGrid, new GridPos(-1, -1), text2));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[1] { textManager.GetText(text2) }, new GridPos(-1, -1));
		if (num == 0)
		{
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new FakeBeardItem() }, new GridPos());
		}
		if (num == 1)
		{
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new FakeIllusionOrbItem() }, new GridPos());
		}
		if (num == 2)
		{
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new ArmourWandItem() }, new GridPos());
		}
		if (num == 3)
		{
			// Index 3 builds a modified BloodPowerGlyph before spawning it: conversion value 0,
			// mana cost 1, a separate name key, and a description made by joining the deplete text
			// in front of the normal glyph description. All fields are set before the object goes
			// into the spawn event's argument array.
			GlyphItem glyphItem = new BloodPowerGlyph();
			glyphItem.ConversionValue = 0;
			glyphItem.Name = TextManager.getTextManager().GetText("InvItemName_BloodPowerGlyph_deplete");
			glyphItem.Description = TextManager.getTextManager().GetText("InvItemDescription_BloodPowerGlyph_deplete") + TextManager.getTextManager().GetText("InvItemDescription_BloodPowerGlyph");
			glyphItem.ManaCost = 1;
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { glyphItem }, new GridPos());
		}
		if (num == 4)
		{
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new CrackedHeroHelmetItem() }, new GridPos());
		}
		if (num == 5)
		{
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new CrackedVampireSwordItem() }, new GridPos());
		}
		if (num == 6)
		{
			// Index 6 adds one gold event valued from 5, 6 or 7 instead of the 1 to 3 used at the
			// start.
			chooser = new Chooser(new object[3] { 5, 6, 7 }, _choiceRepeats: true);
			AddMultipleItemEvents(1, typeof(GoldSpawnEvent), chooser);
		}
		if (num == 7)
		{
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new CrackedNamtarWardItem() }, new GridPos());
		}
		if (num == 8)
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 1, myGrid, new GridPos(-1, -1)));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 1, myGrid, new GridPos(-1, -1)));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 1, myGrid, new GridPos(-1, -1)));
		}
		if (num == 9)
		{
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new WarlordGoatHornItem() }, new GridPos());
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new WarlordGoatHornItem() }, new GridPos());
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new WarlordGoatHornItem() }, new GridPos());
		}
		base.FinalisePickups();
	}
}
