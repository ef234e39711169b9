/*
 * Shows a pickup slip for an item. It holds full item details with the hotkey, Pick Up and Compare
 * buttons, a convert bag button, and a bar of the player's conversion progress. CreateNew sets the
 * pickup before PopulatePanel, which reads its item throughout. PopulatePanel also registers a
 * PickupInfoPanelHandler, and Destroy removes it before the base teardown. RefreshPanel greys out
 * Pick Up when the inventory cannot take the item. Unlike the permanent panels, this one is
 * removed on a move event, and CreateNew does not register it as a popup.
 */
using UnityEngine;


public class PickupInfoPanel : InfoPanelBase
{
	protected PickupInfoPanelHandler panelHandler;

	protected ButtonBase convertButton;
	protected ButtonBase pickButton;
	protected ButtonBase compareButton;
	protected StatBarSpriteDisplay conversionBar;
	protected ItemInfoPanel itemInfo;
	protected PickupInteraction pickup;

	public PickupInfoPanel()
	{
	}

	public PickupInteraction Pickup
	{
		get { return pickup; }
	}
	public ButtonBase ConversionDisplay
	{
		get { return convertButton; }
	}
	public StatBarSpriteDisplay ConversionBar
	{
		get { return conversionBar; }
	}
	public ButtonBase MainButton
	{
		get { return pickButton; }
	}
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		this.RemoveOn = RemoveOnEnum.MoveEvent;
	}
	
	public static PickupInfoPanel CreateNew(PickupInteraction _pickup)
	{
		GameObject newGO = new GameObject();
		
		PickupInfoPanel ctrl = (PickupInfoPanel)newGO.AddComponent(typeof(PickupInfoPanel));
		ctrl.pickup = _pickup;
		ctrl.PopulatePanel();
		
		ctrl.RefreshPanel();
		
		return (PickupInfoPanel)ctrl;
	}
	
	protected override void PopulatePanel()
	{
		// item pickups!
		SpriteBase setBack = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29705, 6.9333334f, 9.6f); // pickup slip
		
		SetBackground(setBack);
		spriteNumber = 9;
		// The item details sit 0.45 below the slip's top edge, so they depend on Height from the
		// background set just above.
		itemInfo = ItemInfoPanel.CreateNew(pickup.item, ItemInfoDisplayType.full, 5.5f, 6.2f, 6.2f);
		this.AddChild(itemInfo);
		
		itemInfo.transform.localPosition = new Vector3(1f, Height-.45f-itemInfo.Height, -.1f);
		
		itemInfo.AddHotkeyInfo(GameManager.player.Inventory.GetHotKeyString(pickup.item.GetType()));
		
		pickButton = PaperTextButton.CreateNew(2.8f, .8f, textManager.GetText("UI_Pick_Up"), 2, "fonts/DDCalli_18");
		// One release both requests the pickup and ends any inventory comparison.
		pickButton.AddEvent(MouseEventType.mouseRelease, typeof(ItemPickupEvent), pickup);
		pickButton.AddEvent(MouseEventType.mouseRelease, typeof(InventoryCompareEndEvent));
		AddChild(pickButton);
		pickButton.transform.localPosition = new Vector3(0.96666664f, 1.8666667f, -.5f);
		
		
		
		compareButton = PaperTextButton.CreateNew(2.8f, .8f, textManager.GetText("UI_Compare"), 1, "fonts/DDCalli_18");
		compareButton.AddEvent(MouseEventType.mouseRelease, typeof(InventoryCompareEvent));
		AddChild(compareButton);
		compareButton.transform.localPosition = new Vector3(3.8666666f, 1.8666667f, -.5f);
		
		// converting
		SpriteBase convertNormal = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(1039, 1f, 1f); // treasrue bag
		
		SpriteBase convertHover = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(2063, 1f, 1f); // empty bag
		SpriteBase convertSelected = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(2063, 1f, 1f);
		
		convertButton = ButtonBase.CreateNew(1, 1, convertNormal, convertHover, convertSelected);
		// The same click event is bound to both click and release of the bag. Hovering and leaving
		// fire separate enter and exit events.
		convertButton.AddEvent(MouseEventType.mouseClick,typeof(ShopConvertButtonClickEvent), convertButton);
		convertButton.AddEvent(MouseEventType.mouseRelease, typeof(ShopConvertButtonClickEvent), convertButton);
		convertButton.AddEvent(MouseEventType.mouseOver, typeof(ShopConvertButtonEnterEvent), convertButton);
		convertButton.AddEvent(MouseEventType.mouseOut, typeof(ShopConvertButtonExitEvent), convertButton);
		AddChild(convertButton);
		
		convertButton.transform.localPosition = new Vector3(5.64f, .844f, 1);
		
		// conversion bar
		Color empty = new Color(.2f,.2f,.2f);
		SpriteBase stamina = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4( 841, 201, 981, 235), 4.266667f, 0.56666666f);
		SpriteBase full1 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4( 842, 129, 988, 158), 4.866667f, 0.96666664f);
		SpriteBase temp1 = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4( 842, 159, 988, 188), 4.866667f, 0.96666664f);
		
		// The bar is built from the player's conversion threshold and current amount. CurrentValue
		// is then set again to that amount.
		conversionBar = StatBarSpriteDisplay.CreateNew(GameManager.player.ConversionThreshold, GameManager.player.ConversionAmount, 4.266667f, 0.56666666f,
		                                               stamina, full1, temp1, null, true, false);
		conversionBar.TextColor = Color.black;
		conversionBar.TextOutlineColor = new Color(1,1,1,.5f);
		conversionBar.CurrentValue = GameManager.player.ConversionAmount;
		
		AddChild(conversionBar);
		conversionBar.transform.localPosition = new Vector3(.7333333333f, .86666666667f, -0.5f);
		
		// The handler is created only after every child exists, and it stays registered until
		// Destroy.
		panelHandler = new PickupInfoPanelHandler(this);
		EventManager.AddHandler(panelHandler);
		// The tab image is the item's own sprite number.
		tabImageNum = pickup.item.SpriteNumber;
	}
	
	public override void PlayerInteract()
	{
		base.PlayerInteract ();
		
		// Interacting acts like releasing Pick Up, but only while RefreshPanel has left that
		// button enabled.
		if (pickButton.ButtonEnabled)
		{
			pickButton.FireEvent(MouseEventType.mouseRelease);
		}
	}
	
	// grey out buttons if necessary
	public override void RefreshPanel(){
		base.RefreshPanel();
		
		// This runs on every refresh, so Pick Up is enabled again as soon as the inventory can
		// take the item.
		bool canPickup = GameManager.player.Inventory.CanAddItem(pickup.item);
		pickButton.ButtonEnabled = canPickup;
	}

	//remove the handler first
	public override void Destroy()
	{
		// Unregistering first means the handler stops receiving events before the panel is torn
		// down.
		EventManager.RemoveHandler(panelHandler);
		base.Destroy();
	}
}
