public class ShopInteractionHandler : GameEventHandler
{
	/// <summary>
	/// Tracks every potion shop spawned, so a bought potion can be taken out of all of them.
	/// </summary>
	private System.Collections.Generic.List<PotionShopInteraction> potionShopList;

	public ShopInteractionHandler()
	{
		priority = 5;
		
		typeList.Add(typeof(ShopSpawnEvent));
		typeList.Add(typeof(ShopPickupEvent));
		typeList.Add(typeof(PotionShopPickupEvent));
		typeList.Add(typeof(PotionShopSpawnEvent));
		
		potionShopList = new System.Collections.Generic.List<PotionShopInteraction>();
	}
	
	//Spawn
	
	public virtual void ProcessGameEvent(ShopSpawnEvent _event)
	{
		//Create the Shop Interaction
		ShopInteraction shop = new ShopInteraction(_event.item);
		
		//Calculate a position for the object
		if(_event.gridX == -1) //Giving -1 means find a random place for the shop
		{
			// The random position comes from the current grid while placement uses parentLevel;
			// the two match only when spawning into the current level.
			GridPos pos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
			_event.gridX = pos.x;
			_event.gridY = pos.y;
		}
		
		GridPos newPos = new GridPos(_event.gridX, _event.gridY);
		if(!_event.parentLevel.AllowsItems(_event.gridX, _event.gridY))
       		newPos = _event.parentLevel.FindRandomSuitableItemPos(new GridPos(_event.gridX, _event.gridY));
		
		_event.gridX = newPos.x;
		_event.gridY = newPos.y;
		
		//Place it in the Level!
		shop.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
		
		//Set the name of the shop
		shop.itemName = shop.item.Name;
	}
	
	//Interaction Events
	
	public virtual void ProcessGameEvent(ShopPickupEvent _event)
	{
		PlayerObject myPlayer = GameManager.player;
		
		// An unaffordable item leaves the shop in place and only logs.
		if(myPlayer.Gold >= _event.shop.item.Value)
		{
			UnityEngine.Debug.Log("You bought: " + _event.shop.item.Name + " for " + _event.shop.item.Value);
			
			//Let it remove the Dialog for us, since this is for use of the shop
			EventManager.AddEvent(new SpendGoldEvent(myPlayer, _event.shop.item.Value));
			EventManager.AddEvent(new InventoryAddItemEvent(myPlayer, _event.shop.item));
			
			//Kill the Item Interaction
			_event.shop.spent = true;
			_event.shop.Kill();
			GameManager.gridManager.CurrentGrid.RemovePickup(_event.shop.gridX, _event.shop.gridY, _event.shop);
		
			//Close all open panels
			GameManager.interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MoveEvent);
		}
		else
		{
			UnityEngine.Debug.Log("Couldn't afford: " + _event.shop.item.Name + " for " + _event.shop.item.Value);
		}
	}
	
	public virtual void ProcessGameEvent(PotionShopPickupEvent _event)
	{
		PlayerObject myPlayer = GameManager.player;
		
		if(myPlayer.Gold >= _event.shop.currentItem.Value)
		{
			UnityEngine.Debug.Log("You bought: " + _event.shop.currentItem.Name + " for " + _event.shop.currentItem.Value);
			
			//Let it remove the Dialog for us, since this is for use of the shop
			EventManager.AddEvent(new SpendGoldEvent(myPlayer, _event.shop.currentItem.Value));
			EventManager.AddEvent(new InventoryAddItemEvent(myPlayer, _event.shop.currentItem));
			
			//Kill the Item Interaction
			_event.shop.spent = true;
			_event.shop.Kill();
			
			//Remove all items of this type from the shop
			// -- Again, items can't be in there twice! --
			foreach(PotionShopInteraction shop in potionShopList)
			{
				InventoryItem lastItem = null;
				
				foreach(InventoryItem item in shop.itemList)
				{
					if(item.GetType() == _event.shop.currentItem.GetType())
						lastItem = item;
				}

				if(lastItem != null)
					shop.itemList.Remove(lastItem);
			}
			
			GameManager.gridManager.CurrentGrid.RemovePickup(_event.shop.gridX, _event.shop.gridY, _event.shop);
		
			//Close all open panels
			GameManager.interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MoveEvent);
		}
		else
		{
			UnityEngine.Debug.Log("Couldn't afford: " + _event.shop.currentItem.Name + " for " + _event.shop.currentItem.Value);
		}
	}
	
	public virtual void ProcessGameEvent(PotionShopSpawnEvent _event)
	{	
		//Obtain a list of Potions
		System.Collections.Generic.List<InventoryItem> potionList = new System.Collections.Generic.List<InventoryItem>();
		
		// Each potion type needs a public parameterless constructor listed first; otherwise Invoke
		// fails.
		foreach(System.Type potionType in InfoCarrier.GetInfoCarrier().PotionItemTypes)
		{
			System.Reflection.ConstructorInfo[] potionConstructors = potionType.GetConstructors();
			potionList.Add((InventoryItem) potionConstructors[0].Invoke(new object[] {}));
		}
		
		//Create the Shop Interaction
		PotionShopInteraction shop = new PotionShopInteraction(potionList);
		
		//Calculate a position for the shop
		if(_event.gridX == -1)
		{
			GridPos pos = GameManager.gridManager.CurrentGrid.GetRandomClearGridPos();
			_event.gridX = pos.x;
			_event.gridY = pos.y;
		}
		
		GridPos newPos = new GridPos(_event.gridX, _event.gridY);
		if(!_event.parentLevel.AllowsItems(_event.gridX, _event.gridY))
       		newPos = _event.parentLevel.FindRandomSuitableItemPos(new GridPos(_event.gridX, _event.gridY));
		
		_event.gridX = newPos.x;
		_event.gridY = newPos.y;
		
		//Place it in the Level!
		shop.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
		// itemList must not be empty here, or indexing throws; the first potion is shown by
		// default.
		shop.currentItem = shop.itemList[0];
		
		potionShopList.Add(shop);
		// Registering after placement lets other listeners refer to a shop already in the grid.
		EventManager.AddEvent(new PotionShopRegisterEvent(shop));
	}
}
