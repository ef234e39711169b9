/*
 * Offers the slot types a building can still buy, one button each, in a framed popup centred on
 * (10, 10). CreateNew stores the building, candidate types, summon number and reversible flag
 * before populating, because PopulatePanel reads them. It then registers the popup, closes any
 * purchase panel the building already had open, and records the new panel as the building's
 * PurchasePanel. Clicking a slot button raises SlotPurchaseEvent with the building and slot types
 * and closes the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PurchaseSlotPanel : InfoPanelBase
{
	public List<Type> availableTypes;
	public BuildingBase building;
	public TextButton closeButton;
	public TextMeshBase titleText;
	public TextMeshBase describeText;
	
	public string message;
	int summonNum;
	bool reversible = false;
	
	protected override void SetupDDGameObject ()
	{
		base.SetupDDGameObject ();
		
		RemoveOn = RemoveOnEnum.Never;
	}
	
	public static PurchaseSlotPanel CreateNew(BuildingBase _building, List<Type> _slotTypes, int _summonNum, bool _reversible)
	{
		GameObject go = new GameObject();
		PurchaseSlotPanel panel = (PurchaseSlotPanel)go.AddComponent(typeof(PurchaseSlotPanel));
		
		panel.availableTypes = _slotTypes;
		panel.building = _building;
		panel.summonNum = _summonNum;
		panel.reversible = _reversible;
		
		panel.PopulatePanel();

		panel.RefreshPanel();
		
		panel.Visible = true;
		
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel));
		
		if (_building.PurchasePanel != null)
		{
			EventManager.AddEvent(new UIClosePanelEvent(_building.PurchasePanel));
		}
		
		_building.PurchasePanel = panel;
		
		return panel;
	}
	
	protected override void PopulatePanel()
	{
		// Types the building already has are removed from availableTypes, which is the caller's
		// own list object, so the caller sees the same removals.
		foreach(BuildingSlot slot in building.Slots)
		{
			if (availableTypes.Contains(slot.GetType()))
			{
				availableTypes.Remove(slot.GetType());
			}
		}
		
		// Each option takes 2.34 of width, plus 1 of margin overall; three types give 8.02, and
		// the width grows to the title width plus 1 when that is larger.
		float width = availableTypes.Count * 2.34f + 1f;
		float height = 3.34f;
		
		titleText = TextMeshBase.CreateNew("fonts/Arial 32");
		AddChild(titleText);
		titleText.Text = string.Format(textManager.GetText("Kingdom_prep_title"), summonNum);
		
		if (width < titleText.Width + 1)
		{
			width = titleText.Width + 1;
		}
			
		describeText = TextMeshBase.CreateNew();
		AddChild(describeText);
		describeText.Text = "!#a#!" + textManager.GetText("Kingdom_prep_description");
		describeText.Width = titleText.Width;
	
		height += titleText.Height + describeText.Height + 1.5f;
		
		SetBackground(25, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), width, height);
		
		transform.position = new Vector3(10f - width / 2f, 10f - height / 2f, transform.position.z);
		
		titleText.transform.localPosition = new Vector3(Width / 2f - titleText.Width / 2f, Height - 0.75f, -1f);
		describeText.transform.localPosition = new Vector3(Width / 2f - titleText.Width / 2f, Height - 4f - titleText.Height, -1f);
		
		if (reversible)
		{
			TextButton cancelButton = TextButton.CreateNew(4, 1, textManager.GetText("BuildingPanel_cancel"));
			AddChild(cancelButton);
			cancelButton.transform.localPosition = new Vector3(Width - 3.5f, -0.4f, -1f);
			cancelButton.AddEvent(MouseEventType.mouseClick, typeof(UIClosePanelEvent), this);
			// Cancelling closes the panel and adds 100 gold to the kingdom.
			cancelButton.AddEvent(MouseEventType.mouseClick, typeof(AddKingdomGoldEvent), 100);
			cancelButton.ButtonEnabled = true;
			
		}
		
		int i = 0;
		foreach(Type type in availableTypes)
		{
			// Every type must have a public parameterless constructor; the instance is used only
			// for its sprite, tooltip and type.
			BuildingSlot slotEx = (BuildingSlot)type.GetConstructor(Type.EmptyTypes).Invoke(null);
			
			PrepOverlayButton button = PrepOverlayButton.CreateNew(PrepType.Prep);
			AddChild(button);
			
			// Buttons are spaced at Width/(n+1); with n 3 and Width 8.02 they sit at x 1.305, 3.31
			// and 5.315.
			button.transform.localPosition = new Vector3(-0.7f + Width / (availableTypes.Count + 1) * (i+1), Height - 3.84f, -1f);
			
			button.AddEvent(MouseEventType.mouseClick, typeof(SlotPurchaseEvent), building.GetType(), slotEx.GetType());
			button.AddEvent(MouseEventType.mouseClick, typeof(UIClosePanelEvent), this);
			
			// A negative sprite number means the icon comes from the slot's sprite path with a 0,
			// 0, 30, 30 rectangle.
			if (slotEx.GetSpriteNumber() < 0)
			{
				button.OverlayIcon = SpriteLoader.GetSpriteLoader().CreateSprite(slotEx.GetSpritePath(), new Vector4(0,0,30,30), 1f, 1f);
			}
			else
			{
				button.OverlayIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(slotEx.GetSpriteNumber(), 1f, 1f, slotEx.GetHueShift());
			}
			
			button.ToolTip = slotEx.ListText + "\n!#m#!" + slotEx.ToolTip;
			
			i++;
		}
	}
	
	public override void RefreshPanel ()
	{
		base.RefreshPanel ();
	}
}
