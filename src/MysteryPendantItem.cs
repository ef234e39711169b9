/*
 * A pendant that acts as soon as it is picked up. Every non-wall cell of the current grid gains
 * the Flyable and Dirty flags, and the tileset is reapplied. Two ThrallBandit spawn events are
 * queued, and the pendant queues its own removal.
 */
using UnityEngine;

public class MysteryPendantItem : InventoryItem
{
	public MysteryPendantItem() : base(15, 35, TextManager.getTextManager().GetText("InvItemName_MysteryPendant"), "textures/Bang", InventoryItemType.Physical)
	{
		this.itemType |= InventoryItemType.Lockerable;
		this.description = TextManager.getTextManager().GetText("InvItemDescription_MysteryPendant");
		this.explanation = TextManager.getTextManager().GetText("InvItemExplanation_MysteryPendant");
		this.SetAllSpriteNumbers(9216);
		this.hueShift = 0.5f;
	}

	public override void AddedToInventory(PlayerObject _player)
	{
		GridLevel currentGrid = GameManager.gridManager.CurrentGrid;
		// Scans the grid cell by cell over its xBlocks by yBlocks extent.
		for (int i = 0; i < currentGrid.xBlocks; i++)
		{
			for (int j = 0; j < currentGrid.yBlocks; j++)
			{
				if (!currentGrid.IsWall(i, j))
				{
					// The new flags are ORed into the existing ones, so other flags on a cell
					// survive; walls are skipped.
					currentGrid.SetGridFlags(new GridPos(i, j), currentGrid.GetGridFlags(new GridPos(i, j)) | (GridFlags.Flyable | GridFlags.Dirty));
				}
			}
		}
		// The tileset is reapplied once, after all cells are flagged.
		currentGrid.Tileset.ReApplyTo(currentGrid);
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ThrallBandit), 1, currentGrid, new GridPos(), null));
		// The second spawn passes 9 instead of 1 and carries a new DamageToManaPotionItem as its
		// last argument.
		EventManager.AddEvent(new EnemySpawnEvent(typeof(ThrallBandit), 9, currentGrid, new GridPos(), new DamageToManaPotionItem()));

		// Removal is queued as an event, so the base add below still runs for this item first.
		EventManager.AddEvent(new InventoryRemoveItemEvent(_player, this));
		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player)
	{
		base.RemovedFromInventory(_player);
	}
}
