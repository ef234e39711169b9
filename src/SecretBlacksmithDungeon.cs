/*
 * Builds a treasure room with the necro tileset and queues four item spawns, one type each, at
 * (1,1), (3,1), (1,3) and (3,3), before the base pickup step.
 */
using UnityEngine;

public class SecretBlacksmithDungeon : DungeonBuilderBase
{
	public SecretBlacksmithDungeon()
	{

	}
	

	public override void Build(GridManager _gridManager, bool _isRoot)
	{
		BuildLevel(_gridManager, new TreasureRoomGenerator(), new NecroTileset(), _isRoot);
	}

	protected override void FinalisePickups()
	{
		TextManager textManager = TextManager.getTextManager();

		// Each chooser is made from a single item type.
		AddItemEvent(typeof(ItemSpawnEvent), new System.Object[] { MakeTypeChooser(typeof(SwordItem))}, new GridPos(1, 1));
		AddItemEvent(typeof(ItemSpawnEvent), new System.Object[] { MakeTypeChooser(typeof(ShieldItem))}, new GridPos(3, 1));
		AddItemEvent(typeof(ItemSpawnEvent), new System.Object[] { MakeTypeChooser(typeof(BadgeOfPerseveranceItem))}, new GridPos(1, 3));
		AddItemEvent(typeof(ItemSpawnEvent), new System.Object[] { MakeTypeChooser(typeof(BearMaceItem))}, new GridPos(3, 3));
		
		base.FinalisePickups();
	}
}
