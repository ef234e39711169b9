/*
 * A potion shop holding a list of items, with a name from TextManager and a spent flag that starts
 * false. Concealing it leaves a shop indicator in its place.
 */
using UnityEngine;
using System.Collections.Generic;

public class PotionShopInteraction : PickupBase
{
	public string shopName;
	public List<InventoryItem> itemList;
	public InventoryItem currentItem;
	public bool spent;

	public override void Conceal(GridLevel _parentLevel)
	{
		scoutIndicator = new GenericShopIndicator(_parentLevel,this.gridX,this.gridY);
		graphic.Visible = false;
	}

	public PotionShopInteraction(List<InventoryItem> _itemList)
	{
		spriteName = "textures/Shop";
		spriteNumber = 3078;
		pickupEventType = typeof(UIAddPotionShopPanel);
		itemList = _itemList;
		shopName = TextManager.getTextManager().GetPotionShopName();
		spent = false;
		depthPriority = 30;
		Setup();
	}

	override protected void SetupGraphic()
	{
		// Uses the four-argument sprite overload with 0.3f, so spriteName is never used.
		graphic = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(spriteNumber, 1f,1f,0.3f);
	}


	public override string ToString()
	{
		return "Potion Shop";
	}

	public InfoPanelBase CreateInfoPanel()
	{
		PotionShopInfoPanel newPanel = PotionShopInfoPanel.CreateNew(this);
		return newPanel;
	}

}
