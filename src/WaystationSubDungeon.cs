/*
 * Builds a small open area and queues two gold events sharing a 1 to 3 chooser, one potion event
 * choosing between a health and a mana potion, and a waystation signpost, then runs the base
 * pickup step.
 */
using UnityEngine;

public class WaystationSubDungeon : DungeonBuilderBase
{
	public WaystationSubDungeon()
	{
	}
	
	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new OpenAreaGenerator(4, 5, 5, 2, 2, false), new DungeonTileset(), _isRoot);
	}
	
	protected override void FinalisePickups()
	{
		Chooser chooser = new Chooser(new object[] { 1, 2, 3 }, true);
		
		AddMultipleItemEvents(2, typeof(GoldSpawnEvent), new System.Object[] { chooser });

		// Reassigning the variable does not change the first chooser already passed to the gold
		// events.
		chooser = new Chooser(new object[] { new HealthPotionItem(), new ManaPotionItem() }, false);

		AddItemEvent(typeof(ItemSpawnEvent), new System.Object[] { chooser });

		TextManager textManager = TextManager.getTextManager();

		string id = "DungeonSign_Waystation";

		AddItemEvent(typeof(SignpostSpawnEvent), new System.Object[] { textManager.GetText(id) }, new GridPos(-1, -1));

		base.FinalisePickups();
	}
}
