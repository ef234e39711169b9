/*
 * Shows a shop item's details with a buy button and a compare button. The buy button fires a
 * ShopPickupEvent carrying the shop on mouse release, and PlayerInteract routes an interaction to
 * that same event. RefreshPanel enables the buy button based on inventory room, the BuyingAllowed
 * flag and the player's gold.
 */
using UnityEngine;

public class ShopInfoPanel : InfoPanelBase
{
	protected ItemInfoPanel itemInfo;
	protected TextMeshBase shopText;
	protected StatDisplay goldDisplay;
	protected StatBarDisplay goldBar;
	protected ButtonBase buyButton;
	protected ButtonBase compareButton;

	/// <summary>
	/// Gate read by RefreshPanel; setting it does not refresh the button by itself.
	/// </summary>
	protected bool buyingAllowed;


	protected ShopInteraction shop;

	public ShopInfoPanel()
	{

	}
	
	public StatBarDisplay GoldBar
	{
		get {return goldBar;}
	}

	public bool BuyingAllowed
	{
		get {return buyingAllowed;}
		set {buyingAllowed = value;}
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();

		// Removed on MoveEvent, unlike the score panels, which use Never.
		this.RemoveOn = RemoveOnEnum.MoveEvent;
	}
	
	public static ShopInfoPanel CreateNew(ShopInteraction _shop)
	{
		GameObject go = new GameObject ();
		ShopInfoPanel infoPanel = (ShopInfoPanel)go.AddComponent (typeof(ShopInfoPanel));

		// Assigned before PopulatePanel, which reads shop.shopName and shop.item.
		infoPanel.shop = _shop;
		
        infoPanel.PopulatePanel();
        infoPanel.RefreshPanel();

        infoPanel.BuyingAllowed = true;

        return infoPanel;
	}
	
	protected override void PopulatePanel()
	{
		PlayerObject player = GameManager.player;

		SpriteBase background = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29699, 6.93333340f, 9.60000038f);
        SetBackground(background);
		
		spriteNumber = 3;
		
		shopText = TextMeshBase.CreateNew("fonts/PortCred_16");
		shopText.Text = "!#0.24,0.12,0#!" + shop.shopName;

		AddChild(shopText);
		shopText.transform.localPosition = new Vector3(Width / 2 - shopText.Width/2 + 0.5f, Height - 0.3f, -0.1f);

		itemInfo = ItemInfoPanel.CreateNew(shop.item, ItemInfoDisplayType.shop_full, 5.5f, 6.55f, 6.55f);
		AddChild (itemInfo);
		itemInfo.transform.localPosition = new Vector3(1.14f, 1.65f, -0.1f);

		buyButton = PaperTextButton.CreateNew(2.8f, 0.8f, textManager.GetText("UI_Shop_Buy"), 0, "fonts/DDCalli_18");
		// The shop is passed as the event's argument, so the pickup acts on this panel's shop.
		buyButton.AddEvent(MouseEventType.mouseRelease, typeof(ShopPickupEvent),new object[]{shop});
		AddChild(buyButton);
		buyButton.transform.localPosition = new Vector3(1.1f, 0.7f, -1f);

		compareButton = PaperTextButton.CreateNew(2.8f, 0.8f, textManager.GetText("UI_Compare"), 1, "fonts/DDCalli_18");
		compareButton.AddEvent(MouseEventType.mouseRelease, typeof(InventoryCompareEvent), new object[0]);
		AddChild(compareButton);
		compareButton.transform.localPosition = new Vector3(4f, 0.7f, -0.5f);

		tabImageNum = 3078;
    }

    public override void PlayerInteract()
    {
        base.PlayerInteract();
        // Follows the same path as a click, so the conditions set in RefreshPanel also gate this
        // route.
        if (buyButton.ButtonEnabled)
        {
            buyButton.FireEvent(MouseEventType.mouseRelease);
        }
    }
    
	public override void RefreshPanel()
	{
		base.RefreshPanel();

		// Needs inventory room and buyingAllowed; after that, gold below the price disables the
		// button: 40 gold against a value of 50 disables it, while exactly 50 allows it.
		bool shopButtonEnabled = GameManager.player.Inventory.CanAddItem(shop.item) && buyingAllowed;

		if (GameManager.player.Gold < shop.item.Value)
		{
			shopButtonEnabled = false;
		}

		buyButton.ButtonEnabled = shopButtonEnabled;
	}
	
}
