/// <summary>
/// One-shot handler holding a free item. When the player can afford a shop purchase, it spawns that
/// item on the shop's cell, sends a MoveEvent there, and then removes itself.
/// </summary>
public class ShopFreeItemHandler : GameEventHandler
{
	private InventoryItem item;
	
	public ShopFreeItemHandler(InventoryItem _item)
	{
		item = _item;
		
		priority = 4;
		
		typeList.Add(typeof(ShopPickupEvent));
		typeList.Add(typeof(PotionShopPickupEvent));
	}
		
	//Interaction Events
	
	public virtual void ProcessGameEvent(ShopPickupEvent _event)
	{
		PlayerObject myPlayer = GameManager.player;
		
		// Uses the same affordability check as the purchase, but takes no gold itself.
		if(myPlayer.Gold >= _event.shop.item.Value)
		{
			EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.shop.gridX, _event.shop.gridY), item));
			EventManager.AddEvent(new MoveEvent(_event.shop.gridX, _event.shop.gridY));

			// Removed after the first affordable purchase, so only one free item is given.
			EventManager.RemoveHandler(this);
		}
	}
	public virtual void ProcessGameEvent(PotionShopPickupEvent _event)
	{
		PlayerObject myPlayer = GameManager.player;
		
		if(myPlayer.Gold >= _event.shop.currentItem.Value)
		{
			EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(_event.shop.gridX, _event.shop.gridY), item));
			EventManager.AddEvent(new MoveEvent(_event.shop.gridX, _event.shop.gridY));

			EventManager.RemoveHandler(this);
		}
	}
}
