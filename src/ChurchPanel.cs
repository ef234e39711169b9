/*
 * Shows a church-type building as a panel of toggle buttons, one per slot, where during
 * Preparation the player picks a slot as the building's current preparation. CreateNew uses a
 * fixed background 10 high and then the same populate, refresh and register steps as the base
 * panel. PopulatePanel replaces the base layout, and RefreshPanel replaces the base refresh. The
 * refresh matches godChoiceButtons to building.Slots by index and rebuilds every click event from
 * the kingdom state, the active quest and the building's CurrentPrep.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ChurchPanel : BuildingBasePanel
{
    protected List<PrepToggleButton> godChoiceButtons;

    /// <summary>
    /// Hides the base CreateNew. The height stays at 10 regardless of upgrade slots, because this
    /// panel shows no unlock strip.
    /// </summary>
    public static new ChurchPanel CreateNew(BuildingBase _building)
    {
        GameObject gameObject = new GameObject();
        ChurchPanel newComponent = (ChurchPanel)gameObject.AddComponent(typeof(ChurchPanel));
        newComponent.building = _building;

        newComponent.SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 18, 10);

        newComponent.transform.localPosition = new Vector3(1, 5, -10f);

        newComponent.PopulatePanel();

        newComponent.RefreshPanel();
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(newComponent));
        return newComponent;
    }

    protected override void PopulatePanel()
    {
        // its title up top
        titleText = TextMeshBase.CreateNew("fonts/Arial 32");
        AddChild(titleText);
        titleText.Text = textManager.GetText(building.Name + "_Title");
        titleText.Width = 17.5f;
        titleText.transform.localPosition = new Vector3((Width / 2f) - (titleText.Width / 2f), Height - 1, -1);

        cosmeticPanel1 = InnerBuildingPanel.CreateNew();
        AddChild(cosmeticPanel1);
        // The left frame fills the full height minus three units, starting 0.5 up from the bottom.
        cosmeticPanel1.SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 8, Height - 3);
        cosmeticPanel1.transform.localPosition = new Vector3(.5f, .5f, -.5f);

        defaultText = TextMeshBase.CreateNew();
        AddChild(defaultText);
        defaultText.Text = TextManager.getTextManager().GetText(building.Name + "_Description_Default");
        defaultText.Width = 8.5f;
        defaultText.transform.localPosition = new Vector3(9, Height - 2.5f, -1);

        closeButton = TextButton.CreateNew(4, 1, textManager.GetText("BuildingPanel_close"));
        AddChild(closeButton);
        closeButton.transform.localPosition = new Vector3(Width - 4.5f, .5f, -1);
        closeButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[] { this });
        // Closing the panel also sets the kingdom state back to the value it had when this panel
        // was populated.
        closeButton.AddEvent(MouseEventType.mouseRelease, typeof(SetStateEvent), new object[] { KingdomManager.kingdom.CurrentState });

        slotButtons = new List<PrepOverlayButton>();
        godChoiceButtons = new List<PrepToggleButton>();

        int[] rows = new int[4] { 0, 0, 0, 0 };

        int slots = building.Slots.Count;
        // Only eight or nine slots get a layout here. For eight slots, the rows are 3, 2 and 3,
        // not the base panel's 3, 3 and 2.
        switch (slots)
        {
            case 8:
                rows[0] = 3;
                rows[1] = 2;
                rows[2] = 3;
                break;
            case 9:
                rows[0] = 3;
                rows[1] = 3;
                rows[2] = 3;
                break;
            default:

                break;
        }
        // startY counts up from the bottom: 4 for one row, 5 for two rows and 6 for three.
        float startY = 4;
        if (rows[1] > 0)
        {
            startY = 5f;
        }
        if (rows[2] > 0)
        {
            startY = 6f;
        }
        int rowCounter = 0;
        int currentRow = 0;
        float startX = 4.75f - (rows[0] * 1f);

        // Each slot is cast to OccupiedSlot to read its Toggle value, which sets the button's
        // initial toggle state.
        foreach (OccupiedSlot slot in building.Slots)
        {
            rowCounter++;

            PrepToggleButton butt = PrepToggleButton.CreateNew(1f,1f, string.Empty, "textures/QuestMarker");
            butt.child = slot;
            butt.ToggledOn = slot.Toggle;
            butt.MouseOut();

            AddChild(butt);
            butt.transform.localPosition = new Vector3(startX, startY - 0.7f, -1);

            godChoiceButtons.Add(butt);
            butt.Visible = true;

            startX += 2;
            if (rowCounter >= rows[currentRow])
            {
                currentRow++;
                rowCounter = 0;
                startY -= 2;
                startX = 4.75f - (rows[currentRow] * 1f);
            }
        }
        PopulateClasses();

        upgradeButton = TextButton.CreateNew(4, 1, textManager.GetText("BuildingPanel_upgrade"));
        AddChild(upgradeButton);
        // The upgrade button sits on the bottom edge. Unlike the base panel, lacking gold never
        // disables it; only CanUpgrade does.
        upgradeButton.transform.localPosition = new Vector3(9, 0.5f, -1);
        upgradeButton.AddEvent(MouseEventType.mouseRelease, typeof(BuildingUpgradeEvent), new object[] { building.GetType() });
        upgradeButton.ButtonEnabled = true;
        upgradeButton.ToolTip = string.Format(TextManager.getTextManager().GetText("BuildingPanel_UpgradeText01"), building.UpgradeCost.ToString());

        if (building.UpgradeCost > KingdomManager.kingdom.Gold)
        {
            upgradeButton.ToolTip += "\n\n" + TextManager.getTextManager().GetText("BuildingPanel_UpgradeText02");
        }

        if (!building.CanUpgrade)
        {
            upgradeButton.ButtonEnabled = false;
            upgradeButton.ToolTip = string.Empty;
        }
    }
    /// <summary>
    /// The base refresh is not called, since slotButtons stays empty in this panel.
    /// </summary>
    public override void RefreshPanel()
    {
        int count = 0;

        foreach (BuildingSlot slot in building.Slots)
        {

            if (godChoiceButtons[count].OverlayIcon != null)
            {
                godChoiceButtons[count].OverlayIcon.Destroy();
            }
            // Every button starts untoggled, and only the slot that is CurrentPrep is toggled back
            // on below.
            godChoiceButtons[count].ToggledOn = false;

            if (slot.GetSpritePath().Length > 0)
            {
                SpriteBase spr = SpriteLoader.GetSpriteLoader().CreateSprite(slot.GetSpritePath(), 30, 30, 1, 1);
                godChoiceButtons[count].OverlayIcon = spr;
            }
            else if (slot.GetSpriteNumber() > -1)
            {
                SpriteBase spr = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(slot.GetSpriteNumber(), 1.0f, 1.0f, slot.GetHueShift());
                godChoiceButtons[count].OverlayIcon = spr;
            }

            godChoiceButtons[count].ToolTip = slot.ToolTip;
            // Cost only shows outside Building and Selling, and only for slots that cost something.
            if (KingdomManager.kingdom.CurrentState != KingdomState.Building && KingdomManager.kingdom.CurrentState != KingdomState.Selling && slot.Cost > 0)
            {
                if (slot.Cost + KingdomManager.kingdom.PreparationCost > KingdomManager.kingdom.Gold)
                {
                    godChoiceButtons[count].ToolTip = "!#a#!" + TextManager.getTextManager().GetText("Kingdom_prepcost_display") + slot.Cost.ToString() + "\n!#w#!" + godChoiceButtons[count].ToolTip;
                }
                else
                {
                    godChoiceButtons[count].ToolTip = "!#y#!" + TextManager.getTextManager().GetText("Kingdom_prepcost_display") + slot.Cost.ToString() + "\n!#w#!" + godChoiceButtons[count].ToolTip;
                }
            }

            // Events are cleared on every refresh, so outside Preparation the buttons have no
            // click handlers at all.
            godChoiceButtons[count].ClearAllEvents();

            if (KingdomManager.kingdom.CurrentState == KingdomState.Preparation)
            {
                // An active quest narrows the result of CheckToggle. With prepListBan set, its
                // prepList names forbidden slot types; otherwise it names the only allowed ones.
                // For example, a non-ban list holding one type disables every other slot.
                bool canUseSlot = slot.CheckToggle();

                if (InfoCarrier.GetInfoCarrier().ActiveQuest != null)
                {
                    QuestBase quest_act = InfoCarrier.GetInfoCarrier().ActiveQuest;
                    if (quest_act.prepListBan)
                    {
                        if (quest_act.prepList.Contains(slot.GetType()))
                        {
                            canUseSlot = false;
                        }
                    }
                    else
                    {
                        if (!quest_act.prepList.Contains(slot.GetType()))
                        {
                            canUseSlot = false;
                        }
                    }
                }

                if (canUseSlot)
                {
                    godChoiceButtons[count].ButtonEnabled = true;
                    // When a prep is already chosen, any click removes it first. Clicking the
                    // current slot only removes it, while clicking a different slot also adds that
                    // slot.
                    if (building.CurrentPrep != null)
                    {
                        godChoiceButtons[count].AddEvent(MouseEventType.mouseClick, typeof(RemovePrepEvent), new object[] { building.CurrentPrep });
                    }
                    if (building.CurrentPrep == slot)
                    {
                        godChoiceButtons[count].ToggledOn = true;
                    }
                    else
                    {
                        godChoiceButtons[count].AddEvent(MouseEventType.mouseClick, typeof(AddPrepEvent), new object[] { slot, building });
                    }
                    // Any click on a usable slot then closes the panel.
                    godChoiceButtons[count].AddEvent(MouseEventType.mouseClick, typeof(UIClosePanelEvent), new object[] { this });
                }
                else
                {
                    godChoiceButtons[count].ButtonEnabled = false;
                }
            }
            godChoiceButtons[count].MouseOut();
            count++;
        }
    }
}
