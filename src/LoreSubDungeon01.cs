using UnityEngine;

/// <summary>
/// Builds a 5-by-5 blank dungeon room and stocks it with gold plus one randomly picked lore sign
/// and its matching reward. FinalisePickups draws one index, turns it into a text key, and
/// registers both a LoreHandler and a signpost with that key. It then adds the extra spawns tied to
/// that index, and every path ends with the base pickup step.
/// </summary>
public class LoreSubDungeon01 : DungeonBuilderBase
{
	public LoreSubDungeon01()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new BlankGenerator(5, 5), new DungeonTileset(), _isRoot);
	}

	protected override void FinalisePickups()
	{
		// The five gold events take their values from a Chooser over 1, 2 and 3, and this runs on
		// every roll before the lore index is picked.
		Chooser chooser = new Chooser(new object[3] { 1, 2, 3 }, _choiceRepeats: true);
		AddMultipleItemEvents(5, typeof(GoldSpawnEvent), chooser);
		TextManager textManager = TextManager.getTextManager();
		// Unity's integer Random.Range excludes its upper bound, so num is 0 to 11, matching the
		// twelve branches below.
		int num = Mathf.FloorToInt(UnityEngine.Random.Range(0, 12));
		string text = num.ToString();
		// Pads to two digits so the key always ends in three digits: 5 becomes "05" and the key
		// "DungeonLore_Sign005", while 11 stays "11" and gives "DungeonLore_Sign011".
		if (text.Length < 2)
		{
			text = "0" + text;
		}
		string text2 = "DungeonLore_Sign0" + text;
		// The handler and the signpost use the same key, so the sign text and the handler always
		// refer to the same chosen index.
		EventManager.AddHandler(new LoreHandler(myGrid, new GridPos(-1, -1), text2));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[1] { textManager.GetText(text2) }, new GridPos(-1, -1));
		if (num == 0)
		{
			// Index 0 adds three more signposts with the same text, four in all, plus a
			// GorgonWardItem.
			AddItemEvent(typeof(SignpostSpawnEvent), new object[1] { textManager.GetText(text2) }, new GridPos(-1, -1));
			AddItemEvent(typeof(SignpostSpawnEvent), new object[1] { textManager.GetText(text2) }, new GridPos(-1, -1));
			AddItemEvent(typeof(SignpostSpawnEvent), new object[1] { textManager.GetText(text2) }, new GridPos(-1, -1));
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new GorgonWardItem() }, new GridPos());
		}
		if (num == 1)
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, myGrid.GetRandomClearGridPos(), new MeatItem()));
		}
		if (num == 2)
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(Goat), 1, myGrid, myGrid.GetRandomClearGridPos(), new GoatDiaryItem()));
		}
		if (num == 3)
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 2, myGrid, new GridPos(-1, -1)));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 2, myGrid, new GridPos(-1, -1)));
		}
		if (num == 4)
		{
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new SpoonItem() }, new GridPos());
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new SpoonItem() }, new GridPos());
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new SpoonItem() }, new GridPos());
		}
		if (num == 5)
		{
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new CrackedZotOrbItem() }, new GridPos());
		}
		if (num == 6)
		{
			EventManager.AddEvent(new ShopSpawnEvent(myGrid, new GridPos(), new CrackedYendorAmuletItem()));
		}
		if (num == 7)
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 1, myGrid, new GridPos(-1, -1)));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 1, myGrid, new GridPos(-1, -1)));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 1, myGrid, new GridPos(-1, -1)));
		}
		if (num == 8)
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(Bandit), 1, myGrid, new GridPos(-1, -1)));
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new SpoonItem() }, new GridPos());
		}
		if (num == 9)
		{
			// Indices 9 and 10 add gold beyond the opening five, three more and one more
			// respectively, each through a fresh Chooser over the same values.
			chooser = new Chooser(new object[3] { 1, 2, 3 }, _choiceRepeats: true);
			AddMultipleItemEvents(3, typeof(GoldSpawnEvent), chooser);
		}
		if (num == 10)
		{
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new CrackedHeroHelmetItem() }, new GridPos());
			chooser = new Chooser(new object[3] { 1, 2, 3 }, _choiceRepeats: true);
			AddMultipleItemEvents(1, typeof(GoldSpawnEvent), chooser);
		}
		if (num == 11)
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(Bandit), 1, myGrid, new GridPos(-1, -1)));
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new SpoonItem() }, new GridPos());
		}
		base.FinalisePickups();
	}
}
