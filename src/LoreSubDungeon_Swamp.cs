using UnityEngine;

/// <summary>
/// Builds a 5-by-5 blank room on the swamp tileset, adds five gold events, and picks one of twelve
/// swamp lore indices. That index names the key used by both a LoreHandler and a signpost, and
/// selects one extra spawn from the branches for 0 to 11. The base pickup step runs last on every
/// path.
/// </summary>
public class LoreSubDungeon_Swamp : DungeonBuilderBase
{
	public LoreSubDungeon_Swamp()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new BlankGenerator(5, 5), new SwampRuinTileset(), _isRoot);
	}

	protected override void FinalisePickups()
	{
		Chooser chooser = new Chooser(new object[3] { 1, 2, 3 }, _choiceRepeats: true);
		AddMultipleItemEvents(5, typeof(GoldSpawnEvent), chooser);
		TextManager textManager = TextManager.getTextManager();
		// num runs 0 to 11 because the integer Range excludes 12; 4 pads to "04", giving
		// "DungeonLore_Swamp_Sign004".
		int num = Mathf.FloorToInt(UnityEngine.Random.Range(0, 12));
		string text = num.ToString();
		if (text.Length < 2)
		{
			text = "0" + text;
		}
		string text2 = "DungeonLore_Swamp_Sign0" + text;
		EventManager.AddHandler(new LoreHandler(myGrid, new GridPos(-1, -1), text2));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[1] { textManager.GetText(text2) }, new GridPos(-1, -1));
		if (num == 0)
		{
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new FakeBeardItem() }, new GridPos());
		}
		if (num == 1)
		{
			// Index 1 spawns five different plant types, each at the same position argument and
			// each carrying its own SpoonItem.
			EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 1, myGrid, new GridPos(-1, -1), new SpoonItem()));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(BarbPlant), 1, myGrid, new GridPos(-1, -1), new SpoonItem()));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(ErodePlant), 1, myGrid, new GridPos(-1, -1), new SpoonItem()));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(PoisonPlant), 1, myGrid, new GridPos(-1, -1), new SpoonItem()));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(ManaBurnPlant), 1, myGrid, new GridPos(-1, -1), new SpoonItem()));
		}
		if (num == 2)
		{
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new CrackedStoneSigilItem() }, new GridPos());
		}
		if (num == 3)
		{
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new BoundSwordItem() }, new GridPos());
		}
		if (num == 4)
		{
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new MysteryPendantItem() }, new GridPos());
		}
		if (num == 5)
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(Goat), 9, myGrid, new GridPos(-1, -1), new GoatDiaryItem()));
		}
		if (num == 6)
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawnElite), 1, myGrid, new GridPos(-1, -1), new FireballGlyph()));
		}
		if (num == 7)
		{
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new SpiderAmuletItem() }, new GridPos());
		}
		if (num == 8)
		{
			// Index 8 adds one gold event whose value comes from 5, 6 or 7, higher than the 1 to 3
			// used for the five opening gold events.
			chooser = new Chooser(new object[3] { 5, 6, 7 }, _choiceRepeats: true);
			AddMultipleItemEvents(1, typeof(GoldSpawnEvent), chooser);
		}
		if (num == 9)
		{
			// Index 9 queues five separate SwampGorgon spawn events, each with argument 1.
			EventManager.AddEvent(new EnemySpawnEvent(typeof(SwampGorgon), 1, myGrid, new GridPos(-1, -1)));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(SwampGorgon), 1, myGrid, new GridPos(-1, -1)));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(SwampGorgon), 1, myGrid, new GridPos(-1, -1)));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(SwampGorgon), 1, myGrid, new GridPos(-1, -1)));
			EventManager.AddEvent(new EnemySpawnEvent(typeof(SwampGorgon), 1, myGrid, new GridPos(-1, -1)));
		}
		if (num == 10)
		{
			// Index 10 uses a ManaSpawnEvent instead of an item or enemy spawn.
			EventManager.AddEvent(new ManaSpawnEvent(myGrid, new GridPos(-1, -1)));
		}
		if (num == 11)
		{
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new AngerScrollItem() }, new GridPos());
		}
		base.FinalisePickups();
	}
}
