using UnityEngine;

/// <summary>
/// Builds a 5-by-5 blank room on the dark forest tileset with five gold events and one lore
/// signpost and LoreHandler sharing a key drawn from index 0 to 10; unlike the other lore rooms it
/// adds no index-specific spawn.
/// </summary>
public class LoreSubDungeon_Forest : DungeonBuilderBase
{
	public LoreSubDungeon_Forest()
	{
	}

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new BlankGenerator(5, 5), new DarkForestTileset(), _isRoot);
	}

	protected override void FinalisePickups()
	{
		Chooser chooser = new Chooser(new object[3] { 1, 2, 3 }, _choiceRepeats: true);
		AddMultipleItemEvents(5, typeof(GoldSpawnEvent), chooser);
		TextManager textManager = TextManager.getTextManager();
		int num = Mathf.FloorToInt(UnityEngine.Random.Range(0, 11));
		string text = num.ToString();
		if (text.Length < 2)
		{
			text = "0" + text;
		}
		string text2 = "DungeonLore_Forest_Sign0" + text;
		EventManager.AddHandler(new LoreHandler(myGrid, new GridPos(-1, -1), text2));
		AddItemEvent(typeof(SignpostSpawnEvent), new object[1] { textManager.GetText(text2) }, new GridPos(-1, -1));
		base.FinalisePickups();
	}
}
