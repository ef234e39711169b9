/*
 * Builds the first Tikki Tooki puzzle on TTPuzzleGenerator01 with the swamp ruin tileset. Build
 * adds a TikkiTookiPuzzleHandler for this dungeon's runtime type, a conversion with -7 and a swap
 * glyph. FinalisePickups places 5 gold between two goblins on row 5, the boss at (2,7), the quest
 * trigger and a signpost, then sets the player's gold to 25.
 */
using UnityEngine;

public class TTPuzzleDungeon01 : PuzzleDungeonBase
{
	public TTPuzzleDungeon01()
	{
		bossLevel = 2;
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		base.Build(_gridManager, _isRoot);
		base.BuildLevel(_gridManager, new TTPuzzleGenerator01(), new SwampRuinTileset(), _isRoot);
		EventManager.AddHandler(new GodPuzzleHandler());
		EventManager.AddHandler(new TikkiTookiPuzzleHandler(base.GetType()));
		EventManager.AddEvent(new ConvertGodEvent(typeof(TikkiTookiHandler), new GodTikkiTooki(), -7));
		this.RevealGrid();
		InventoryItem _item = new SwapGlyph();
		EventManager.AddEvent(new InventoryAddItemEvent(PlayerObject.GetPlayer(), _item));
	}

	protected override void FinalisePickups()
	{
		TextManager _text = TextManager.getTextManager();
		this.AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[]
		{
			typeof(GodPuzzleEvent),
			16391
		}, new GridPos(2, 2));
		EventManager.AddEvent(new GoldSpawnEvent(this.myGrid, new GridPos(2, 5), 5));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, this.myGrid, new GridPos(3, 5), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, this.myGrid, new GridPos(1, 5), null));
		EventManager.AddEvent(new EnemySpawnEvent(typeof(TikkiPuzzleBoss01), 2, this.myGrid, new GridPos(2, 7), null));
		this.AddItemEvent(typeof(SignpostSpawnEvent), new object[]
		{
			_text.GetText("Puzzle_Tikki01_Hint")
		}, new GridPos(3, 1));
		base.FinalisePickups();
		// Assigned directly after the base call, so whatever gold value the base call leaves is
		// replaced by 25.
		GameManager.player.Gold = 25;
	}
}
