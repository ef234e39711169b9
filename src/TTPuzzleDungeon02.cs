/*
 * Builds the second Tikki Tooki puzzle on the same TTPuzzleGenerator01 layout and tileset as the
 * first. Build queues a conversion of -28 and an ExperienceEvent of 5 for the player, instead of a
 * starting glyph. FinalisePickups places 30 gold, a shop offering a health potion, a
 * PuzzleMeatManTikki, five meat men, the boss and a signpost. It sets the player's gold to 25
 * after the base call.
 */
using UnityEngine;

public class TTPuzzleDungeon02 : PuzzleDungeonBase
{
	public TTPuzzleDungeon02()
	{
		bossLevel = 2;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		base.BuildLevel(_gridManager, new TTPuzzleGenerator01(), new SwampRuinTileset(), _isRoot);
		EventManager.AddHandler(new GodPuzzleHandler());
		EventManager.AddHandler(new TikkiTookiPuzzleHandler(base.GetType()));
		EventManager.AddEvent(new ConvertGodEvent(typeof(TikkiTookiHandler), new GodTikkiTooki(), -28));
		EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 5));
		this.RevealGrid();
	}

	protected override void FinalisePickups()
	{
		TextManager _text = TextManager.getTextManager();
		this.AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]
		{
			typeof(GodPuzzleEvent),
			16391
		}, new GridPos(2, 1));
		EventManager.AddEvent(new GoldSpawnEvent(this.myGrid, new GridPos(2, 6), 30));
		EventManager.AddEvent(new ShopSpawnEvent(this.myGrid, new GridPos(3, 1), new HealthPotionItem()));
		// The PuzzleMeatManTikki at (2,2) is spawned with 2, the same value as the boss; the five
		// plain MeatMan get 1.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleMeatManTikki), 2, this.myGrid, new GridPos(2, 2), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, this.myGrid, new GridPos(1, 5), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, this.myGrid, new GridPos(3, 5), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, this.myGrid, new GridPos(1, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, this.myGrid, new GridPos(3, 3), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, this.myGrid, new GridPos(3, 7), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TikkiPuzzleBoss02), 2, this.myGrid, new GridPos(1, 7), null));
		this.AddItemEvent(typeof(SignpostSpawnEvent), new object[]
		{
			_text.GetText("Puzzle_Tikki02_Hint")
		}, new GridPos(2, 3));
		base.FinalisePickups();
		// Assigned after base.FinalisePickups, so it replaces any gold value left by the base
		// call; the 30 gold at (2,6) is only queued as a pickup.
		GameManager.player.Gold = 25;
	}
}
