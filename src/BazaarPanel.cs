/*
 * Extends a building panel with seven veto slot buttons that mirror
 * KingdomManager.kingdom.VetoItems. PopulatePanel moves the base slot buttons into a resized
 * cosmetic panel and builds the veto buttons once, each starting with a locked tooltip and the
 * same overlay sprite. RefreshPanel then walks VetoItems, filling a button for each stored item
 * type and opening empty slots that are unlocked. The first four slots open as veto quests are
 * completed; the last three open whenever they have an entry.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class BazaarPanel : BuildingBasePanel
{
	//Create the slots
	protected List<PrepOverlayButton> vetoButtons = new List<PrepOverlayButton>();

	public List<PrepOverlayButton> VetoButtons
	{
		get { return vetoButtons; }
		set { vetoButtons = value; }
	}

	public static BazaarPanel CreateNew(BuildingBase _building)
	{
		GameObject newObject = new GameObject();
		BazaarPanel script = (BazaarPanel)newObject.AddComponent(typeof(BazaarPanel));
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
		cosmeticPanel1.SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 8, 2.5f);
		cosmeticPanel1.transform.localPosition += new Vector3(0, 4.5f, 0);

		// Base slot buttons are laid out left to right in cosmeticPanel1, 1.5 apart starting at x
		// 1.
		float count = 0;
		foreach (PrepOverlayButton button in slotButtons)
		{
			cosmeticPanel1.AddChild(button);
			button.transform.localPosition = new Vector3(1 + (count * 1.5f), 0.75f, -0.1f);
			count++;
		}

		InnerBuildingPanel vetoPanel = InnerBuildingPanel.CreateNew();
		AddChild(vetoPanel);
		vetoPanel.SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 8, 4);
		vetoPanel.transform.localPosition = cosmeticPanel1.transform.localPosition + new Vector3(0, -4, 0);

		// Seven buttons, matching the veto count at which the bank disables further purchases.
		// Slots 0 to 3 form the top row and name their slot number in the tooltip; slots 4 to 6
		// form the bottom row shifted right by 0.75, which centers them under the top row.
		count = 7;
		for (int i = 0; i < count; i++)
		{
			PrepOverlayButton button = PrepOverlayButton.CreateNew(PrepType.Prep);
			vetoPanel.AddChild(button);
			vetoButtons.Add(button);
			if (i < 4)
			{
				button.transform.localPosition = new Vector3(1 + (i * 1.5f), 2.2f, -0.1f);
				button.ToolTip = string.Format(textManager.GetText("Bazaar_VetoSlot_Locked"), (i + 1));
			}
			else
			{
				button.transform.localPosition = new Vector3(1.75f + ((i - 4) * 1.5f), 1, -0.1f);
				button.ToolTip = textManager.GetText("Bazaar_VetoSlot_Locked_Bank");
			}
			button.OverlayIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3086, 1, 1);
		}
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		
		//populate veto slots
		int slotPos = 0;
		
		// Counts how many of the four veto quest types are complete; that many top-row slots count
		// as unlocked.
		int questsCompleted = 0;
		foreach (Type questType in KingdomManager.questManager.CompleteQuests)
		{
			if (questType == typeof(VetoSlotMultiQuest_Guild) || questType == typeof(VetoSlotMultiQuest_Thief)
				|| questType == typeof(VetoSlotMultiQuest_Church) || questType == typeof(VetoSlotMultiQuest_Wizard))
				questsCompleted++;
		}

		// One button per VetoItems entry in order, so VetoItems can hold at most seven entries;
		// buttons past its end keep the locked state from PopulatePanel.
		foreach (Type itemType in KingdomManager.kingdom.VetoItems)
		{
			vetoButtons[slotPos].ClearAllEvents();
			if (itemType != null)
			{
				//find the item
				InventoryItem item = (InventoryItem)InstanceBuilder.Build(itemType);

				vetoButtons[slotPos].OverlayIcon = item.CreateSprite(1, 1);
				vetoButtons[slotPos].ToolTip = item.Name + "\n!#m#!" + item.Description + "\n\n" + textManager.GetText("Bazaar_VetoSlot_Open") + "\n" + textManager.GetText("Bazaar_VetoSlot_Clear");
				vetoButtons[slotPos].AddEvent(MouseEventType.mouseDragRelease, typeof(DragVetoSlotReleaseEvent), new object[] { vetoButtons[slotPos], this });
				// Clicking asks for confirmation first, and the confirm step queues
				// VetoClearConfirmEvent with this slot's index.
				vetoButtons[slotPos].AddEvent(MouseEventType.mouseRelease, typeof(ConfirmChoiceEvent), new object[] { textManager.GetText("Bazaar_VetoSlot_ConfirmClear"), typeof(VetoClearConfirmEvent), new object[] { slotPos, this } });
			}
			else
			{
				//this vetoslot is bought, but never filled
				if(slotPos < questsCompleted || slotPos > 3)
				{
					vetoButtons[slotPos].OverlayIcon = null;
					vetoButtons[slotPos].ToolTip = textManager.GetText("Bazaar_VetoSlot_Open");
					vetoButtons[slotPos].AddEvent(MouseEventType.mouseDragRelease, typeof(DragVetoSlotReleaseEvent), new object[] { vetoButtons[slotPos], this });
				}
			}
			slotPos++;
		}
	}
}
