/*
 * Defines a stackable usable item. When the player is on the root dungeon grid and has gold, using
 * it spends 1 gold and moves every enemy on that grid to a random clear cell with a blink
 * animation. Anywhere else, or with no gold, it still calls base.UseItem.
 */
using System.Xml.Serialization;
using Ionic.Zlib;
using UnityEngine;

public class LedgerItem : InventoryItem {

	#region Constructors
	public LedgerItem() : base(
		1,
		35,
		TextManager.getTextManager().GetText("InvItemName_Ledger"),
		"textures/Bang",
		InventoryItemType.Physical) {

		itemType |= InventoryItemType.Stackable;
		itemType |= InventoryItemType.Lockerable;
		description = TextManager.getTextManager().GetText("InvItemDescription_Ledger");
		explanation = TextManager.getTextManager().GetText("InvItemExplanation_Ledger");
		SetAllSpriteNumbers(19459);
		usable = true;
	}
	#endregion

	#region Use
	public override void UseItem() {

		GridLevel rootLevel = GameManager.gridManager.RootDungeon.MyGrid;
		if (GameManager.gridManager.CurrentGrid == rootLevel && GameManager.player.Gold > 0) {

			EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 1));
			// An enemy can be met again later in the scan, for instance after being moved to a
			// cell not yet visited. This list makes sure each enemy moves only once.
			System.Collections.Generic.List<EnemyBase> moved = new System.Collections.Generic.List<EnemyBase>();
			for (int x = 0; x < rootLevel.xBlocks; x++) {
				for (int y = 0; y < rootLevel.yBlocks; y++) {
					
					EnemyBase enemy = rootLevel.GetEnemy(x, y);
					
					if (enemy == null || moved.Contains(enemy)) {
						continue;
					}
					moved.Add(enemy);
					
					// Each enemy gets its own random clear cell, and the blink animation plays at
					// the destination rather than the origin.
					GridPos randomPos = rootLevel.GetRandomClearGridPos();
					EventManager.AddEvent(new AnimBlinkEvent(new GridPos(randomPos.x, randomPos.y), 0.001f));
					enemy.MoveTo(randomPos.x, randomPos.y);
				}
			}
		}

		base.UseItem();
	}
	#endregion

	#region Add/Remove Item
	public override void AddedToInventory(PlayerObject _player) {

		base.AddedToInventory(_player);
	}

	public override void RemovedFromInventory(PlayerObject _player) {

		base.RemovedFromInventory(_player);
	}
	#endregion

}
