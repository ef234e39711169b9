/*
 * Shows a strip of draggable buttons for looted items whose type flags include every flag of the
 * requested drag type, skipping items that came from a locker. Only the first item of each
 * concrete class gets a button, and buttons run left to right after the header text. Dragging a
 * button raises DragLockerableItemEvent with its item. RefreshPanel then disables the buttons for
 * items the kingdom cannot pay half the value of.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LootItemsPanel : InfoPanelBase
{
	protected Type buildingType;
	protected InventoryItemType dragType;
	protected Dictionary<InventoryItem, PrepOverlayButton> myLoot;
	
	protected override void SetupDDGameObject ()
	{
		base.SetupDDGameObject ();
		
		RemoveOn = RemoveOnEnum.Never;
	}
	
	public static LootItemsPanel CreateNew(InventoryItemType _dragType, Type _buildingType)
	{
		GameObject go = new GameObject();
		LootItemsPanel panel = (LootItemsPanel)go.AddComponent(typeof(LootItemsPanel));
		
		panel.buildingType = _buildingType;
		panel.dragType = _dragType;
		panel.PopulatePanel();

		panel.RefreshPanel();
		
		return panel;
	}
	
	protected override void PopulatePanel()
	{
		SetBackground(25, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 18, 3f);
		
		TextMeshBase titleText = TextMeshBase.CreateNew();
		AddChild(titleText);
		
		titleText.Width = 9;
		titleText.Text = textManager.GetText("Building_LootPanel_Header");
		
		// The header defaults to the loot text and is replaced for level 2 and level 3 adventurers
		// guilds and for the level 3 bazaar.
		if (buildingType == typeof(AdventurersGuild_lvl2) || buildingType == typeof(AdventurersGuild_lvl3))
		{
			titleText.Text = textManager.GetText("AdventurersGuild_LockerPanel_Header");
		}
		
		if (buildingType == typeof(Bazaar_lvl3))
		{
			titleText.Text = textManager.GetText("Bazaar_VetoPanel_Header");
		}
		
		titleText.transform.localPosition = new Vector3(0.45f, Height / 2 + titleText.Height / 2, -2);
		
		float space = 0.5f;
		// Buttons start after the header's right edge at 0.45 + 9 = 9.45; each one is placed one
		// 0.5 gap further on, and x then moves past its width plus the gap.
		float x = titleText.transform.localPosition.x + titleText.Width;
		
		myLoot = new Dictionary<InventoryItem, PrepOverlayButton>();
		
		List<Type> addedClasses = new List<Type>();
		
		foreach (InventoryItem inv in InfoCarrier.GetInfoCarrier().LootData.loot)
		{
			if ((inv.ItemType & dragType) == dragType && !inv.FromLocker)
			{
				if (!addedClasses.Contains(inv.GetType()))
				{
					PrepOverlayButton but = PrepOverlayButton.CreateNew(PrepType.Prep);
					but.OverlayIcon = inv.CreateSprite(1, 1);
					AddChild(but);
					but.transform.localPosition = new Vector3(x + space, Height / 2f - but.Height / 2, -0.2f);
					x += but.Width + space;
					
					but.AddEvent(MouseEventType.mouseDrag, typeof(DragLockerableItemEvent), inv, but);
					
					but.ToolTip = "!#g#!" + inv.Name + "\n!#w#!" + inv.Description;
					
					myLoot.Add(inv, but);
					
					addedClasses.Add(inv.GetType());
				}
			}
		}
		
		Visible = true;
	}
	
	public override void RefreshPanel ()
	{
		base.RefreshPanel ();
		
		foreach(InventoryItem inv in myLoot.Keys)
		{
			// Example: an item with Value 40 needs at least 20 gold; a button disabled here is
			// never re-enabled by this method.
			if (myLoot[inv].ButtonEnabled && KingdomManager.kingdom.Gold < inv.Value / 2)
			{
				myLoot[inv].ButtonEnabled = false;
			}
		}
	}
}
