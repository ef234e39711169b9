/*
 * Adds two purchase buttons to a building panel, one buying a locker slot for
 * AdventurersGuild_lvl3 and one buying a veto slot for Bazaar_lvl3. PopulatePanel creates and
 * places the buttons once; RefreshPanel resets them each time, then shows, prices and wires each
 * one only when the matching building exists in the kingdom. A purchase is a chain of
 * mouse-release events: add the slot, subtract the gold, close the panel. On any panel whose
 * building is not Bank_lvl3 the buttons may still show but are disabled.
 */
using UnityEngine;
using System.Linq;

public class BankPanel : BuildingBasePanel
{
	//Create the slots
	protected TextButton lockerSlotBribeButton;
	protected TextButton vetoSlotBribeButton;

	/// <summary>
	/// building must be set before PopulatePanel and RefreshPanel, which read it, and the popup
	/// registration event is queued only once the panel is built and refreshed.
	/// </summary>
	public static BankPanel CreateNew(BuildingBase _building)
	{
		GameObject newObject = new GameObject();
		BankPanel script = (BankPanel)newObject.AddComponent(typeof(BankPanel));
		script.building = _building;
		script.SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 18, 10);
		script.transform.localPosition = new Vector3(1, 5, -10);
		script.PopulatePanel();
		script.RefreshPanel();
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(script));

		return script;
	}

	protected override void PopulatePanel()
	{
		base.PopulatePanel();

		lockerSlotBribeButton = TextButton.CreateNew(4, 1, textManager.GetText("Bank_BuyLocker_Button"));
		AddChild(lockerSlotBribeButton);
		// The locker button sits above the close button, raised by its own height plus 0.5; the
		// veto button is then placed to its left with a 0.5 gap.
		lockerSlotBribeButton.transform.localPosition = new Vector3
		(closeButton.transform.localPosition.x, closeButton.transform.localPosition.y + 0.5f + lockerSlotBribeButton.Height, 10);
		
		vetoSlotBribeButton = TextButton.CreateNew(4, 1, textManager.GetText("Bank_BuyVeto_Button"));
		AddChild(vetoSlotBribeButton);
		vetoSlotBribeButton.transform.localPosition = new Vector3
		(lockerSlotBribeButton.transform.localPosition.x - vetoSlotBribeButton.Width - 0.5f, closeButton.transform.localPosition.y + 0.5f + vetoSlotBribeButton.Height, 10);
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();

		defaultText.Text = string.Format(TextManager.getTextManager().GetText(building.Name + "_Description_Default"), KingdomManager.kingdom.GoldMax, InfoCarrier.GetInfoCarrier().GoldAllowance);
		//reset the buttons
		lockerSlotBribeButton.ButtonEnabled = true;
		lockerSlotBribeButton.Visible = false;
		lockerSlotBribeButton.ToolTip = string.Empty;
		lockerSlotBribeButton.transform.localPosition = new Vector3(lockerSlotBribeButton.transform.localPosition.x, lockerSlotBribeButton.transform.localPosition.y, 10);
		lockerSlotBribeButton.ClearAllEvents();

		vetoSlotBribeButton.ButtonEnabled = true;
		vetoSlotBribeButton.Visible = false;
		vetoSlotBribeButton.ToolTip = string.Empty;
		vetoSlotBribeButton.transform.localPosition = new Vector3(vetoSlotBribeButton.transform.localPosition.x, vetoSlotBribeButton.transform.localPosition.y, 10);
		vetoSlotBribeButton.ClearAllEvents();

		BuildingBase guild = null;
		BuildingBase bazaar = null;
		// If several buildings share one of these types, the last one in Buildings is kept.
		foreach (BuildingBase building in KingdomManager.kingdom.Buildings)
		{
			if (building.GetType() == typeof(AdventurersGuild_lvl3))
				guild = building;
			if (building.GetType() == typeof(Bazaar_lvl3))
				bazaar = building;
		}

		//locker slot cost
		int bribeCost = 9999;
		if (guild != null)
		{
			lockerSlotBribeButton.Visible = true;
			lockerSlotBribeButton.transform.localPosition = new Vector3(lockerSlotBribeButton.transform.localPosition.x, lockerSlotBribeButton.transform.localPosition.y, -0.5f);
			if (guild.Slots.Count >= 7)
				bribeCost = 39999;
			if (guild.Slots.Count >= 8)
				bribeCost = 99999;
			lockerSlotBribeButton.ToolTip = textManager.GetText("Bank_BuyLocker_ToolTip") + bribeCost;
			//add locker slot
			if (KingdomManager.kingdom.Gold >= bribeCost)
			{
				lockerSlotBribeButton.AddEvent(MouseEventType.mouseRelease, typeof(LockerSlotAddEvent), new object[0]);
				lockerSlotBribeButton.AddEvent(MouseEventType.mouseRelease, typeof(AddKingdomGoldEvent), new object[] { -bribeCost });
				lockerSlotBribeButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[] { this });
			}
			else
				lockerSlotBribeButton.ToolTip += "\n" + textManager.GetText("BuildingPanel_UpgradeText02");
			//Max level
			if (guild.Slots.Count >= 9)
				lockerSlotBribeButton.ButtonEnabled = false;
			
		}

		//veto slot cost
		bribeCost = 19999;
		if (bazaar != null)
		{
			vetoSlotBribeButton.Visible = true;
			vetoSlotBribeButton.transform.localPosition = new Vector3(vetoSlotBribeButton.transform.localPosition.x, vetoSlotBribeButton.transform.localPosition.y, -0.5f);
			if (KingdomManager.kingdom.VetoItems.Count == 5)
				bribeCost = 59999;
			if (KingdomManager.kingdom.VetoItems.Count == 6)
				bribeCost = 79999;
			vetoSlotBribeButton.ToolTip = textManager.GetText("Bank_BuyVeto_ToolTip") + bribeCost;
			//add veto slot
			if (KingdomManager.kingdom.Gold >= bribeCost)
			{
				vetoSlotBribeButton.AddEvent(MouseEventType.mouseRelease, typeof(AddVetoSlotEvent), new object[0]);
				vetoSlotBribeButton.AddEvent(MouseEventType.mouseRelease, typeof(AddKingdomGoldEvent), new object[] { -bribeCost });
				vetoSlotBribeButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[] { this });
			}
			else
				vetoSlotBribeButton.ToolTip += "\n" + textManager.GetText("BuildingPanel_UpgradeText02");
			//Max level
			if (KingdomManager.kingdom.VetoItems.Count >= 7)
				vetoSlotBribeButton.ButtonEnabled = false;
		}

		//only let users buy from the bank's panel
		if (building.GetType() != typeof(Bank_lvl3))
		{
			lockerSlotBribeButton.ButtonEnabled = false;
			lockerSlotBribeButton.ToolTip = string.Empty;
			vetoSlotBribeButton.ButtonEnabled = false;
			vetoSlotBribeButton.ToolTip = string.Empty;
		}
	}
}
