using UnityEngine;

public class PotionShopInfoPanel : InfoPanelBase 
{
	/// <summary>
	/// all the buttons for selecting an item
	/// </summary>
	protected ToggleButtonGroup itemButtons;

	protected TextMeshBase shopText;
	
	protected TextMeshBase shopCost;
	
	protected TextMeshBase shopYourGold;
	
	protected TextMeshBase shopRemainingGold;
	
	/// <summary>
	/// button to buy the item
	/// </summary>
	protected ButtonBase buyButton;

	/// <summary>
	/// button to compare the item to what is in the player inventory
	/// </summary>
	protected ButtonBase compareButton;

	/// <summary>
	/// can the panel buy things. This is used when a battle happens after entering a shop, so you can't buy items after you are in a
	/// battle
	/// </summary>
	protected bool buyingAllowed;
	
	protected PotionShopInteraction shop;

	protected PotionShopInfoPanelHandler panelHandler;
	
		
	public bool BuyingAllowed
	{
		get
		{
			return buyingAllowed;
		}
		set
		{
			buyingAllowed = value;	
		}
	}

	
	/// <summary>
	/// Set up the the type of destruction to use for this panel
	/// </summary>	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		// Shop panel is removed automatically when the player moves.
		RemoveOn = RemoveOnEnum.MoveEvent;
	}
	
	
	/// <summary>
	/// Create new instance of this class.
	/// </summary>	
	public static PotionShopInfoPanel CreateNew(PotionShopInteraction _shop)
	{
		GameObject go = new GameObject();
		PotionShopInfoPanel pMain = (PotionShopInfoPanel)go.AddComponent(typeof(PotionShopInfoPanel));
		pMain.shop = _shop;
		pMain.PopulatePanel();
		pMain.RefreshPanel();
		// BuyingAllowed is set after RefreshPanel, so the first refresh computes the buy button
		// with buying still false.
		pMain.BuyingAllowed = true;
		
		return pMain;
	}	

	/// <summary>
	/// Create all the widgets for this panel.
	/// </summary>		
	protected override void PopulatePanel()
	{
		PlayerObject player = GameManager.player;
		textManager = TextManager.getTextManager();
		
		// set the base for the side menu (via sprite)
		SpriteBase backGroundSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29703, 6.9333334f, 9.6f);
		SetBackground(backGroundSprite);	
		spriteNumber = 7;

		// the title of the shop
		shopText = TextMeshBase.CreateNew("fonts/PortCred_16");
		shopText.Text = "!#0.24,0.12,0#!" + shop.shopName;
		AddChild(shopText);
		shopText.transform.localPosition = 
			new Vector3(Width / 2 - shopText.Width / 2 + 0.5f,
			            Height - 0.5f,
			            -0.1f);
		
		// the items cost
		shopCost = TextMeshBase.CreateNew("fonts/Arial24");
		// The leading tag is an inline colour code for the text renderer, used on all title and
		// cost text.
		shopCost.Text = "!#0.24,0.12,0#!" + shop.currentItem.Value;
		AddChild(shopCost);
		shopCost.transform.localPosition = 
			new Vector3(2.3f,
			            9-1.15f,
			            -0.2f);

		// your gold
		int remainingGold = GameManager.player.Gold;
		string color = "!#w#!";
		// Red when negative, green when positive, white when exactly zero.
		if (remainingGold < 0)
		{
			color = "!#1,0.5,0.5#!";
		}
		if (remainingGold > 0)
		{
			color = "!#0.5,1,0.5#!";
		}
		shopYourGold = TextMeshBase.CreateNew("fonts/Arial24");
		shopYourGold.Text = GameManager.player.Gold.ToString();
		AddChild(shopYourGold);
		shopYourGold.transform.localPosition =
			new Vector3(3.85f,
			            9-1.2f,
			            -0.2f);
				
		// the remaining gold
		shopRemainingGold = TextMeshBase.CreateNew("fonts/Arial24");
		shopRemainingGold.Text = color + remainingGold;
		AddChild(shopRemainingGold);
		shopRemainingGold.transform.localPosition = 
			new Vector3(5.8f,
			            9-1.2f,
			            -0.2f);

		// the buttons on the left to select the items
		itemButtons = new ToggleButtonGroup();
		int counter = 0;
		foreach (InventoryItem item in shop.itemList)
		{
			// create the button
			ToggleButton itemButton = ToggleButton.CreateNew(1.36666666f, 1.36666666f, 30720, 30721, 30722, 30721);
			
			// create an icon for it
			SpriteBase itemSprite = item.CreateSprite(1, 1);
			itemButton.AddChild(itemSprite);
			itemSprite.transform.localPosition = new Vector3(itemButton.Width/2 - 0.5f, itemButton.Height/2 - 0.5f, -0.2f);

			// add an event to select the item
			MouseEventType eType = MouseEventType.mouseRelease;
			itemButton.AddEvent(eType, typeof(PotionShopSelectEvent), item, shop);
			itemButton.AddEvent(eType, typeof(UIRefreshPanelEvent), this);
			
			// make sure it updates the names
			itemButton.AddEvent(MouseEventType.mouseOver, typeof(ShopMouseOverItemEvent), item);
			itemButton.AddEvent(MouseEventType.mouseOut, typeof(ShopMouseExitItemEvent), item);
			
			// set up the default button
			if (counter == 0)
			{
				// The first item is pre-selected by firing its events, which sets the shop's
				// current item before the cost is shown.
				itemButton.ToggledOn = true;
				itemButton.FireEvent(MouseEventType.mouseRelease);
				itemButton.FireEvent(MouseEventType.mouseOver);
				itemButton.FireEvent(MouseEventType.mouseOut);
				
				// so the toggles are setup correctly
				itemButton.MouseOver();		
				// Simulating hover in and out leaves the toggle visuals in the normal state for
				// the selected button.
				itemButton.MouseOut();	
			}
			
			
			itemButtons.AddButton(itemButton);
			AddChild(itemButton);
			
			float xx = 0;
			float yy = 0;
			// Items are laid out on a 3x3 grid; from a tenth item on, xx and yy stay 0 and it sits
			// at the bottom-left.
			switch (counter)
			{
			case 0:
				xx = 1;
				yy = 4;
				break;
			case 1:
				xx = 2.9f;
				yy = 4;
				break;
			case 2:
				xx = 4.8f;
				yy = 4;
				break;
				
			case 3:
				xx = 1;
				yy = 2.1f;
				break;
			case 4:
				xx = 2.9f;
				yy = 2.1f;
				break;
			case 5:
				xx = 4.8f;
				yy = 2.1f;
				break;
				
			case 6:
				xx = 1;
				yy = 0.2f;
				break;
			case 7:
				xx = 2.9f;
				yy = 0.2f;
				break;
			case 8:
				xx = 4.8f;
				yy = 0.2f;
				break;
			}
			
			itemButton.transform.localPosition = new Vector3(xx + 0.25f, yy + 1.5f, -1);
			++counter;
		}
		
		
		// create a buy button
		buyButton = PaperTextButton.CreateNew(2.8f, 0.8f, textManager.GetText("UI_Shop_Buy"), 2, "fonts/DDCalli_18");
		buyButton.AddEvent(MouseEventType.mouseRelease, typeof(PotionShopPickupEvent), shop);
		AddChild(buyButton);

		// position them				
		buyButton.transform.localPosition =
			new Vector3(1.1f,
			            0.75f,
			            -1.0f);
		

		// create a compare button
		compareButton = PaperTextButton.CreateNew(2.8f, 0.8f, textManager.GetText("UI_Compare"), 1, "fonts/DDCalli_18");
		compareButton.AddEvent(MouseEventType.mouseRelease, typeof(InventoryCompareEvent));
		AddChild(compareButton);
					
		// position them				
		compareButton.transform.localPosition =
			new Vector3(3.9f,
			            0.75f,
			            -0.5f);
		
		panelHandler = new PotionShopInfoPanelHandler(this);
		EventManager.AddHandler(panelHandler);
		
		tabImageNum = 3078;
	}
	
	/// <summary>
	/// Interact with the panel
	/// </summary>	
	public override void PlayerInteract()
	{
		base.PlayerInteract();
		
		if (buyButton.ButtonEnabled)
		{
			// Interacting buys the current item only when the buy button is enabled.
			buyButton.FireEvent(MouseEventType.mouseRelease);
		}
	}
	
	/// <summary>
	/// this will update the panel's contents with what they should currently be
	/// </summary>
	public override void RefreshPanel()
	{
		base.RefreshPanel();
		
		// update the cost
		if (shop.currentItem != null)
		{
			shopCost.Text = "!#0.24,0.12,0#!" + shop.currentItem.Value;

			string color = "!#w#!";
			// Remaining gold is the purse minus the selected item's value; e.g. 50 gold and a
			// 30-gold item shows +20 in green.
			int remainingGold = GameManager.player.Gold - shop.currentItem.Value;
			if (remainingGold < 0)
			{
				color = "!#1,0.5,0.5#!";
			}
			if (remainingGold > 0)
			{
				color = "!#0.5,1,0.5#!";
			}
			
			shopYourGold.Text = GameManager.player.Gold.ToString();
			shopRemainingGold.Text = color + remainingGold;
		}
		
		
		// update the buy button
		bool buyEnabled = (GameManager.player.Inventory.CanAddItem(shop.currentItem) & buyingAllowed);
		
		// if we don't have enough gold, then don't let us buy the item
		if (GameManager.player.Gold < shop.currentItem.Value)
		{
			buyEnabled = false;
		}
		buyButton.ButtonEnabled = buyEnabled;
	}

	public override void Destroy()
	{
		EventManager.RemoveHandler(panelHandler);
		base.Destroy();
	}
}
