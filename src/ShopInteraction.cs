/*
 * A shop offering a single item and drawn with sprite 3078. It is named by TextManager, except the
 * cracked amulet shop, which uses a fixed text key. Concealing it leaves a shop indicator.
 */
using UnityEngine;

public class ShopInteraction : PickupBase
{
	public string shopName;
	public string itemName;
	public InventoryItem item;
	public bool spent;

	public ShopInteraction(InventoryItem _item)
	{
		spriteName = "textures/Shop";
		spriteNumber = 3078;
		pickupEventType = typeof(UIAddShopPanel);
		item = _item;
		itemName = item.Name;
		// This is an exact type comparison, so subclasses of CrackedYendorAmuletItem get the usual
		// shop name.
		if(this.item.GetType() != typeof(CrackedYendorAmuletItem))
		{
			shopName = TextManager.getTextManager().GetShopName();
		}
		else
		{
			shopName = TextManager.getTextManager().GetText("InvItemName_CrackedYendorAmulet_shop");
		}
		spent = false;
		depthPriority = 30;
		Setup();
	}

	

	public override string ToString()
	{
		return "Shop : "+item.Name;
	}

	public InfoPanelBase CreateInfoPanel()
	{
		ShopInfoPanel newPanel = ShopInfoPanel.CreateNew(this);
		return newPanel;
	}

	public override void Conceal(GridLevel _parentLevel)
	{
		scoutIndicator = new GenericShopIndicator(_parentLevel,this.gridX,this.gridY);
		graphic.Visible = false;
	}
}
