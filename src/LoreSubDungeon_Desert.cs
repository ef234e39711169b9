using UnityEngine;

/// <summary>
/// Builds a 5-by-5 blank room on the deep Egypt tileset, adds five gold events, then picks one of
/// thirteen desert lore indices. The index sets the key shared by the signpost and the LoreHandler
/// and picks one extra reward or enemy spawn, with exactly one branch for each index from 0 to 12.
/// The base pickup step runs last on every path.
/// </summary>
public class LoreSubDungeon_Desert : DungeonBuilderBase
{
	public LoreSubDungeon_Desert()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new BlankGenerator(5, 5), new EgyptDeepTileset(), _isRoot);
	}

	protected override void FinalisePickups()
	{
		Chooser chooser = new Chooser(new object[3] { 1, 2, 3 }, _choiceRepeats: true);
		AddMultipleItemEvents(5, typeof(GoldSpawnEvent), chooser);
		TextManager textManager = TextManager.getTextManager();
		// The integer Random.Range excludes 13, so num is 0 to 12; index 12 stays "12" and gives
		// the key "DungeonLore_Desert_Sign012".
		int num = Mathf.FloorToInt(UnityEngine.Random.Range(0, 13));
		string text = num.ToString();
		// Single digits get a leading zero, so 7 becomes "07" and the key
		// "DungeonLore_Desert_Sign007".
		if (text.Length < 2)
		{
			text = "0" + text;
		}
		string text2 = "DungeonLore_Desert_Sign0" + text;
		EventManager.AddHandler(new LoreHandler(myGrid, new GridPos(-1, -1), text2));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[1] { textManager.GetText(text2) }, new GridPos(-1, -1));
		if (num == 0)
		{
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new CrackedLemmisiItem() }, new GridPos());
		}
		if (num == 1)
		{
			// Indices 1 and 11 both spawn Imps at the same position argument; only index 1 passes
			// a ManaPotionItem with the spawn.
			EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 9, myGrid, new GridPos(-1, -1), new ManaPotionItem()));
		}
		if (num == 2)
		{
			// Index 2 adds three separate WallCrunchItem spawns, each with its own new instance.
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new WallCrunchItem() }, new GridPos());
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new WallCrunchItem() }, new GridPos());
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new WallCrunchItem() }, new GridPos());
		}
		if (num == 3)
		{
			// Like index 1, this enemy spawn also passes an item, here an AntidotePotionItem,
			// along with the enemy type.
			EventManager.AddEvent(new EnemySpawnEvent(typeof(FirstStrikeSerpent), 6, myGrid, new GridPos(-1, -1), new AntidotePotionItem()));
		}
		if (num == 4)
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(AvatarStatue), 1, myGrid, new GridPos(-1, -1), new CurseScrollItem()));
		}
		if (num == 5)
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(Transformer01), 5, myGrid, new GridPos(-1, -1)));
		}
		if (num == 6)
		{
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new MysteryPendantItem() }, new GridPos());
		}
		if (num == 7)
		{
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new CrackedSpiritHeartItem() }, new GridPos());
		}
		if (num == 8)
		{
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new WhisperCharmItem() }, new GridPos());
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new WhisperCharmItem() }, new GridPos());
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new WhisperCharmItem() }, new GridPos());
		}
		if (num == 9)
		{
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new CrackedHeroHelmetItem() }, new GridPos());
		}
		if (num == 10)
		{
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new CursedSwordItem() }, new GridPos());
		}
		if (num == 11)
		{
			EventManager.AddEvent(new EnemySpawnEvent(typeof(Imp), 8, myGrid, new GridPos(-1, -1)));
		}
		if (num == 12)
		{
			AddItemEvent(typeof(ItemSpawnEvent), new object[1] { new MysteraScrollItem() }, new GridPos());
		}
		base.FinalisePickups();
	}
}
