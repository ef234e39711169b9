/*
 * Builds a side panel with one button per player inventory slot and, when created as usable, a
 * convert button and a conversion bar. RefreshPanel then brings the buttons, their glow and the
 * bar back in line with the player's inventory. CreateNew must set the button list, the player and
 * the usable flag before PopulatePanel, which reads all three. PopulatePanel registers a handler
 * with EventManager that Destroy removes again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class PlayerInventoryPanel : InfoPanelBase 
{
	protected PlayerObject player;
	
	/// <summary>
	/// all the item buttons
	/// </summary>
	protected List<InventoryItemButton> buttons;

	/// <summary>
	/// the convert button
	/// </summary>
	protected ButtonBase convertButton;
	
	/// <summary>
	/// the conversion bar
	/// </summary>	
	protected StatBarSpriteDisplay conversionBar;
	
	/// <summary>
	/// Added to EventManager in PopulatePanel and removed in Destroy.
	/// </summary>
	protected PlayerInventoryPanelHandler myHandler;

	protected AnimParticlesMesh conversionBarGlow;

	/// <summary>
	/// Decides whether the convert button and conversion bar are created, and is passed to every
	/// slot button; when false, those two fields stay null.
	/// </summary>
	protected bool usable;
	
	/// <summary>
	/// Returns the convert button, which is null for a panel created with usable set to false.
	/// </summary>
	public ButtonBase ConversionDisplay
	{
		get
		{
			return convertButton;	
		}	
	}

	public StatBarSpriteDisplay ConversionBar
	{
		get
		{
			return conversionBar;	
		}	
	}
	
	/// <summary>
	/// Set up the type of destruction to use for this panel
	/// </summary>	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}
	
	
	/// <summary>
	/// Create new instance of this class.
	/// </summary>	
	public static PlayerInventoryPanel CreateNew(PlayerObject _player, bool _usable)
	{
		GameObject go = new GameObject();
		PlayerInventoryPanel pMain = (PlayerInventoryPanel)go.AddComponent(typeof(PlayerInventoryPanel));
		// The list must exist before PopulatePanel, which adds each slot button to it.
		pMain.buttons = new List<InventoryItemButton>();
		pMain.player = _player;
		pMain.usable = _usable;
		pMain.PopulatePanel();
		pMain.Visible = true;
		pMain.RefreshPanel();
		
		return pMain;
	}	

	/// <summary>
	/// Create all the widgets for this panel.
	/// </summary>		
	protected override void PopulatePanel()
	{
		// set the base for the side menu (via sprite)
		SpriteBase backGroundSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29700, 6.9333334f, 9.6f);
		SetBackground(backGroundSprite);		
		spriteNumber = 4;

		// start adding 
		for (int i=0; i<player.Inventory.NumSlots; ++i)
		{
			InventoryItemButton button = InventoryItemButton.CreateNew(player.Inventory.GetSlot(i), usable);
			buttons.Add(button);
			AddChild(button);			
			// Stacks buttons downward from the top edge, so slot i sits at Height minus 0.25 minus
			// (i+1) times the button height plus a gap of about 0.067. For a button 1 unit tall,
			// slot 0 lands at Height - 1.317 and slot 1 at Height - 2.383.
			button.transform.localPosition = new Vector3(0.25f, Height - 0.25f - ((i+1)* (button.Height+0.06666667f)), -0.5f);
		}

		if (usable)
		{
			// add the convert button
			SpriteBase sprite1 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(1039, 1, 1);
			SpriteBase sprite2 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(2063, 1, 1);
			SpriteBase sprite3 = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(2063, 1, 1);
			convertButton = ButtonBase.CreateNew(1, 1, sprite1, sprite2, sprite3);
			convertButton.AddEvent(MouseEventType.mouseClick, typeof(ConvertButtonClickEvent), convertButton);
			convertButton.AddEvent(MouseEventType.mouseDragRelease, typeof(ConvertButtonDragReleaseEvent), convertButton);
			convertButton.AddEvent(MouseEventType.mouseOver, typeof(ConvertButtonEnterEvent), convertButton);
			convertButton.AddEvent(MouseEventType.mouseOut, typeof(ConvertButtonExitEvent), convertButton);
			AddChild(convertButton);
			convertButton.transform.localPosition = new Vector3(5.64f, 0.1f * 8.44f, 1.0f);

			// add the conversion bar
			Color frameColor = new Color(0.2f, 0.2f, 0.2f);
			SpriteBase barBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(841, 201, 981, 235), 4.26666666f, 0.5666666f);
			SpriteBase barLeft = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(842, 129, 988, 158), 4.8666666f, 0.96666666f);
			SpriteBase barRight = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/gameInfoPanels", new Vector4(842, 159, 988, 188), 4.8666666f, 0.96666666f);
			conversionBar = StatBarSpriteDisplay.CreateNew(player.ConversionThreshold, player.ConversionAmount, 
				4.26666666f, 0.5666666f, 
				 barBG, barLeft, barRight,
				 null, true, false);
			conversionBar.TextColor = Color.black;
			conversionBar.TextOutlineColor = new Color(1, 1, 1, 0.5f);
			conversionBar.CurrentValue = player.ConversionAmount;
			AddChild(conversionBar);
			conversionBar.transform.localPosition = new Vector3(0.7333333f, 0.8666666f, -0.5f);
		}

		myHandler = new PlayerInventoryPanelHandler(this);
		EventManager.AddHandler(myHandler);
	}
	
	/// <summary>
	/// this will update the panel's contents with what they should currently be
	/// </summary>
	public override void RefreshPanel()
	{
		base.RefreshPanel();

		// Button i is paired with slot i by index, so this relies on the slot count matching the
		// count from PopulatePanel.
		for (int i=0; i<buttons.Count; ++i)
		{
			buttons[i].RefreshButton(player.Inventory.GetSlot(i));
			
			bool glow = false;
			// A slot glows if any of its items has a type the inventory marks as glowing, and an
			// empty slot stays unlit.
			foreach (InventoryItem item in player.Inventory.GetSlot(i).GetAllItems())
			{
				if (player.Inventory.DoesItemGlow(item.GetType()))
				{
					glow = true;
				}
			}
			
			buttons[i].SetGlow(glow);
		}	

		// update the conversion bar
		if (conversionBar != null)
		{
			// Only reached for usable panels, since only they create the conversion bar.
			conversionBar.UpdateBar();

			// see if it should glow
			if (player.Inventory.GetConversionBarGlow())
			{
				// The highlight is created once and then kept while the inventory still asks for a
				// glow. It is placed at the convert button's x and y with its own depth.
				if (conversionBarGlow == null)
				{
					conversionBarGlow = AnimTutorialHighlight.CreateNew(1, 1);
					AddChild(conversionBarGlow);
					conversionBarGlow.transform.localPosition = new Vector3(convertButton.transform.localPosition.x, convertButton.transform.localPosition.y, -0.1f);
				}
			}
			else
			{
				if (conversionBarGlow != null)
				{
					conversionBarGlow.Destroy();
				}
			}
		}
	}

	/// <summary>
	/// Shows the conversion glow trail.
	/// </summary>
	/// <param name="_itemType">_item type.</param>
	public void ShowConversionGlowTrail(Type _itemType)
	{
		foreach (InventoryItemButton but in buttons)
		{
			// Compares the exact runtime type of the slot's item, so subclasses of _itemType start
			// no trail, and slots with no item are skipped.
			if (but.InventorySlot.GetItem() != null && but.InventorySlot.GetItem().GetType() == _itemType)
			{
				EventManager.AddEvent(new AnimConversionTrailEvent(but.transform.position, ConversionDisplay.transform.position));	
			}
		}
	}

	public override void Destroy()
	{
		// Removes the handler added in PopulatePanel before the base teardown runs.
		EventManager.RemoveHandler(myHandler);
		base.Destroy();
	}
	
} // PlayerInventoryPanel
