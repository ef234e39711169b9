/*
 * Builds and refreshes the popup panel for a building: a title, a description, slot buttons laid
 * out in centered rows, class buttons that each carry three challenge-quest trophies, an upgrade
 * button, an optional strip of upgrade unlocks and an optional loot panel. CreateNew sizes the
 * background first, because PopulatePanel positions nearly everything from Width and Height. It
 * then calls PopulatePanel and RefreshPanel and registers the panel as a popup. PopulatePanel
 * creates one slot button per building slot, in Slots order, and RefreshPanel relies on that order
 * to fill icons, tooltips and click events by index. Subclasses override both steps and reuse
 * PopulateClasses and the shared fields.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// base class for building panels
/// </summary>
public class BuildingBasePanel : InfoPanelBase
{
    protected BuildingBase building;
    protected TextMeshBase titleText;
    protected TextMeshBase defaultText;
    protected TextMeshBase unlockText;

    protected TextButton closeButton;

    protected TextButton upgradeButton;

    protected InnerBuildingPanel cosmeticPanel1;
    protected InnerBuildingPanel cosmeticPanel2;

    protected LootItemsPanel lootPanel;

    protected List<PrepOverlayButton> slotButtons;

    /// <summary>
    /// Creates a panel game object for the given building. The building must be assigned before
    /// PopulatePanel runs, because that step reads its slots, classes and costs.
    /// </summary>
    public static BuildingBasePanel CreateNew(BuildingBase _building)
    {
        GameObject gameObject = new GameObject();
        BuildingBasePanel newComponent = (BuildingBasePanel)gameObject.AddComponent(typeof(BuildingBasePanel));
        newComponent.building = _building;

        // The background grows from 10 to 14.5 high when the building has upgrade slots, which
        // leaves room for the unlock strip that PopulatePanel places at Height - 12.5.
        float maxY = 10;
        if (_building.UpgradeSlots.Count > 0)
        {
            maxY = 14.5f;
        }

        newComponent.SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 18, maxY);

        newComponent.transform.localPosition = new Vector3(1, 5, -10f);

        newComponent.PopulatePanel();

        newComponent.RefreshPanel();
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(newComponent));
        return newComponent;
    }
    /// <summary>
    /// Runs the base setup first and then overrides its RemoveOn value with Never.
    /// </summary>
    protected override void SetupDDGameObject()
    {
        base.SetupDDGameObject();
        this.RemoveOn = RemoveOnEnum.Never;
    }

    protected override void PopulatePanel()
    {
        // its title up top
        titleText = TextMeshBase.CreateNew("fonts/Arial 32");
        AddChild(titleText);
        // Localized keys are built from the building's Name: a Name of X looks up X_Title here and
        // X_Description_Default below.
        titleText.Text = textManager.GetText(building.Name + "_Title");
        titleText.Width = 17.5f;
        // Centers the 17.5-wide title horizontally and places it one unit below the top edge.
        titleText.transform.localPosition = new Vector3((Width / 2f) - (titleText.Width / 2f), Height - 1, -1);

        cosmeticPanel1 = InnerBuildingPanel.CreateNew();
        AddChild(cosmeticPanel1);
        cosmeticPanel1.SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), 8, 7);
        cosmeticPanel1.transform.localPosition = new Vector3(.5f, Height - 9.5f, -.5f);

        defaultText = TextMeshBase.CreateNew();
        AddChild(defaultText);
        defaultText.Text = TextManager.getTextManager().GetText(building.Name + "_Description_Default");
        defaultText.Width = 8.5f;
        defaultText.transform.localPosition = new Vector3(9, Height - 2.5f, -1);

        closeButton = TextButton.CreateNew(4, 1, textManager.GetText("BuildingPanel_close"));
        AddChild(closeButton);
        closeButton.transform.localPosition = new Vector3(Width - 4.5f, .5f, -1);
        closeButton.AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[] { this });

        slotButtons = new List<PrepOverlayButton>();

        // rows[n] holds how many slot buttons go in row n, with the top row first. Slot counts
        // from one to nine map to fixed patterns, and any other count leaves every row at zero.
        int[] rows = new int[4] { 0, 0, 0, 0 };

        int slots = building.Slots.Count;
        switch (slots)
        {
            case 1:
                rows[0] = 1;
                break;
            case 2:
                rows[0] = 2;
                break;
            case 3:
                rows[0] = 2;
                rows[1] = 1;
                break;
            case 4:
                rows[0] = 2;
                rows[1] = 2;
                break;
            case 5:
                rows[0] = 3;
                rows[1] = 2;
                break;
            case 6:
                rows[0] = 3;
                rows[1] = 3;
                break;
            case 7:
                rows[0] = 2;
                rows[1] = 3;
                rows[2] = 2;
                break;
            case 8:
                rows[0] = 3;
                rows[1] = 3;
                rows[2] = 2;
                break;
            case 9:
                rows[0] = 3;
                rows[1] = 3;
                rows[2] = 3;
                break;
            default:

                break;
        }
        // More rows start the first row higher: one row starts at Height - 6, two rows at Height -
        // 5 and three rows at Height - 4, and each following row is 2 lower.
        float startY = Height - 6;
        if (rows[1] > 0)
        {
            startY = Height - 5f;
        }
        if (rows[2] > 0)
        {
            startY = Height - 4f;
        }
        int rowCounter = 0;
        int currentRow = 0;
        // Each row starts at 4.75 minus its button count, and buttons are 2 apart, so the left
        // edges sit symmetrically about 3.75. For 5 slots (rows of 3 and 2), row 0 is at x 1.75,
        // 3.75 and 5.75 with y Height - 5.7, and row 1 is at x 2.75 and 4.75 with y Height - 7.7.
        float startX = 4.75f - (rows[0] * 1f);

        foreach (BuildingSlot slot in building.Slots)
        {
            rowCounter++;

            // Buttons are created here without icons or click events, which RefreshPanel supplies.
            // Only the drag-release event bound to this slot is set at this point.
            PrepOverlayButton butt = PrepOverlayButton.CreateNew(PrepType.Prep);
            AddChild(butt);
            butt.transform.localPosition = new Vector3(startX, startY - 0.7f, -1);

            slotButtons.Add(butt);
            butt.Visible = true;

            startX += 2;
            // After a row's last button, the code moves to the next row's count, drops 2 units and
            // recenters the row.
            if (rowCounter >= rows[currentRow])
            {
                currentRow++;
                rowCounter = 0;
                startY -= 2;
                startX = 4.75f - (rows[currentRow] * 1f);
            }
            butt.AddEvent(MouseEventType.mouseDragRelease, typeof(DragSlotReleaseEvent), new object[] { slot, building, this });
        }
        PopulateClasses();

        upgradeButton = TextButton.CreateNew(4, 1, textManager.GetText("BuildingPanel_upgrade"));
        AddChild(upgradeButton);
        upgradeButton.transform.localPosition = new Vector3(9, Height - 9.5f, -1);
        upgradeButton.AddEvent(MouseEventType.mouseRelease, typeof(BuildingUpgradeEvent), new object[] { building.GetType() });
        // The button starts enabled with the cost tooltip. The checks below can only disable it or
        // change the tooltip.
        upgradeButton.ButtonEnabled = true;
        upgradeButton.ToolTip = string.Format(TextManager.getTextManager().GetText("BuildingPanel_UpgradeText01"), building.UpgradeCost.ToString());

        // Lacking gold disables the button only in demo mode. Otherwise the button stays clickable
        // and gets an extra tooltip line.
        if (building.UpgradeCost > KingdomManager.kingdom.Gold)
        {
            if (InfoCarrier.GetInfoCarrier().DemoMode)
            {
                upgradeButton.ButtonEnabled = false;
            }
            upgradeButton.ToolTip += "\n\n" + TextManager.getTextManager().GetText("BuildingPanel_UpgradeText02");
        }

        // This check runs last, so a building that cannot upgrade always ends up disabled with no
        // tooltip, whatever the gold.
        if (!building.CanUpgrade)
        {
            upgradeButton.ButtonEnabled = false;
            upgradeButton.ToolTip = string.Empty;
        }

        // Only AdventurersGuild_lvl0 buildings get a glowing upgrade button.
        if (building.GetType() == typeof(AdventurersGuild_lvl0))
        {
            upgradeButton.SetGlow(true);
        }

        if (building.UpgradeSlots.Count > 0)
        {
            cosmeticPanel2 = InnerBuildingPanel.CreateNew();
            AddChild(cosmeticPanel2);
            cosmeticPanel2.SetBackground(16, "textures/UI/panels/UIFrame", new Vector4(0, 0, 128, 128), Width - 1, 2.5f);
            cosmeticPanel2.transform.localPosition = new Vector3(.5f, Height - 12.5f, -.5f);


            unlockText = TextMeshBase.CreateNew("fonts/Arial 32");
            cosmeticPanel2.AddChild(unlockText);
            unlockText.Text = TextManager.getTextManager().GetText("BuildingPanel_unlockList");
            unlockText.transform.localPosition = new Vector3(.5f, (cosmeticPanel2.Height / 2f) + .3f, -.1f);

            // The upgrade button moves into the unlock strip, so its new position is relative to
            // cosmeticPanel2: right-aligned, 4.5 in from that panel's edge.
            RemoveChild(upgradeButton);
            cosmeticPanel2.AddChild(upgradeButton);
            upgradeButton.transform.localPosition = new Vector3(cosmeticPanel2.Width - 4.5f, cosmeticPanel2.Height / 2f - .5f, -1);


            // Unlock icons sit to the right of the label, 1.5 apart, and unlockX holds their
            // running offset.
            float unlockX = 0;
            foreach (BuildingSlot slot in building.UpgradeSlots)
            {
                PrepUnlockButton butt = PrepUnlockButton.CreateNew();
                cosmeticPanel2.AddChild(butt);
                butt.transform.localPosition = new Vector3(1f + unlockText.Width + unlockX, (cosmeticPanel2.Height / 2f) - .75f, -.1f);

                butt.Visible = true;
                // A sprite path takes precedence over a sprite number. A slot with an empty path
                // and a negative number gets no icon.
                if (slot.GetSpritePath().Length > 0)
                {
                    SpriteBase spr = SpriteLoader.GetSpriteLoader().CreateSprite(slot.GetSpritePath(), 30, 30, 1, 1);
                    butt.OverlayIcon = spr;
                }
                else if (slot.GetSpriteNumber() > -1)
                {
                    SpriteBase spr = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(slot.GetSpriteNumber(), 1.0f, 1.0f, slot.GetHueShift());
                    butt.OverlayIcon = spr;
                }
                // These unlock buttons only carry an icon and a tooltip; no click event is
                // attached.
                butt.ToolTip = slot.ListText + "\n!#m#!" + slot.ToolTip;

                unlockX += 1.5f;

            }
        }
        // SalesItemTypes is used as a bit mask. The loot panel appears only if at least one
        // carried loot item shares a bit with it, and never when the loot list is null.
        if (building.SalesItemTypes != 0)
        {
            bool anyLoot = false;
            if (InfoCarrier.GetInfoCarrier().LootData.loot != null)
            {
                foreach (InventoryItem item in InfoCarrier.GetInfoCarrier().LootData.loot)
                {
                    if ((item.ItemType & building.SalesItemTypes) > 0)
                    {
                        anyLoot = true;
                    }
                }
                if (anyLoot)
                {
                    lootPanel = LootItemsPanel.CreateNew(building.SalesItemTypes, building.GetType());
                    AddChild(lootPanel);
                    // Places the loot panel below the panel's bottom edge, half a unit clear of
                    // it.
                    lootPanel.transform.localPosition = new Vector3(0, -lootPanel.Height - 0.5f, 0);
                }
            }
        }
    }

    /// <summary>
    /// Adds one button per possible class type, spaced 2.5 apart starting at x 10 and y Height - 7,
    /// each with three challenge trophies beneath it. Each class is instantiated through its
    /// parameterless constructor to read its name, description and sprite, so every type in
    /// PossibleClassTypes needs such a constructor.
    /// </summary>
    protected void PopulateClasses()
    {
        int numClasses = 0;
        foreach (Type classType in building.PossibleClassTypes)
        {
            PlayerClass player_class = (PlayerClass)classType.GetConstructor(Type.EmptyTypes).Invoke(null);

            PrepUnlockButton butt = PrepUnlockButton.CreateNew();
            butt.classType = player_class;
            AddChild(butt);
            butt.transform.localPosition = new Vector3(10f + (numClasses * 2.5f), Height - 7, -1);

            butt.ToolTip = "!#a#!" + player_class.Name + "\n\n!#w#!" + player_class.Description;
            // Class buttons are display only and are drawn disabled. The icon is also grayed when
            // the building's ClassTypes does not yet contain the class.
            butt.enabled = false;
            butt.LookDisabled();
            numClasses++;

            PlayerRace race = new RaceHuman();


            butt.OverlayIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(butt.classType.SpriteNumber, 1.0F, 1.0F);
            if (!building.ClassTypes.Contains(classType))
            {
                butt.OverlayIcon.SetColor(Color.gray);
            }

            //add the challenge quests
            string trophySprite = "textures/UI/classChallengeTrophies";
            // Each challenge has one source rectangle in the trophy texture, all starting in the
            // column at x 0. The x moves to 20 for a quest found in CurrentQuests and to 40 for a
            // completed one, and z is kept 20 past x.
            Vector4[] spriteLocs = new Vector4[3] { new Vector4(0, 0, 20, 20), new Vector4(0, 20, 20, 40), new Vector4(0, 40, 20, 60) };
            int finishedSprite = 20;
            int finishedSprite2 = 40;

            //add a little tool tip here for the overlay
            string[] tips = new string[3] { TextManager.getTextManager().GetText("ClassChallenge_Unavailable"), TextManager.getTextManager().GetText("ClassChallenge_Unavailable"), TextManager.getTextManager().GetText("ClassChallenge_Unavailable") };
            // When any class quests are returned, indexes 0 to 2 are read, so the array must hold
            // at least three types.
            System.Type[] classQuests = KingdomManager.questManager.GetClassQuests(classType);
            QuestBase[] toInstall = new QuestBase[3];
            if (classQuests.Length > 0)
            {
                // A class quest that is already in CurrentQuests is reused as it is and gets the
                // click-to-play tip.
                foreach (QuestBase quest in KingdomManager.questManager.CurrentQuests)
                {
                    for (int i = 0; i < 3; i++)
                    {
                        if (quest.GetType() == classQuests[i])
                        {
                            spriteLocs[i].x = finishedSprite;
                            spriteLocs[i].z = finishedSprite + finishedSprite;
                            toInstall[i] = quest;
                            tips[i] = quest.Description + "\n" + TextManager.getTextManager().GetText("ClassChallenge_ClickToPlay");
                        }
                    }
                }
                // Missing quests are built fresh from their type, so every trophy gets a quest
                // object and a hint. The completion check runs after that, so a completed quest
                // overrides the current-quest sprite and tip.
                for (int qCsCount = 0; qCsCount < 3; qCsCount++)
                {
                    if (toInstall[qCsCount] == null)
                    {
                        toInstall[qCsCount] = (QuestBase)InstanceBuilder.Build(classQuests[qCsCount]);
                        tips[qCsCount] = TextManager.getTextManager().GetText("ClassChallenge_Unavailable") + "\n" + toInstall[qCsCount].Hint;
                    }
                    if (KingdomManager.questManager.CompleteQuests.Contains(classQuests[qCsCount]))
                    {
                        spriteLocs[qCsCount].x = finishedSprite2;
                        spriteLocs[qCsCount].z = finishedSprite2 + finishedSprite;
                        // A completed challenge that is replayed has its gold, its reward item and
                        // its completion events removed, so it pays nothing a second time.
                        toInstall[qCsCount].Reward = 0;
                        toInstall[qCsCount].RewardItem = null;
                        toInstall[qCsCount].ClearCompletionEvents();
                        tips[qCsCount] = toInstall[qCsCount].Description + "\n" + TextManager.getTextManager().GetText("ClassChallenge_Complete");
                    }
                }
            }

            ButtonBase[] questButts = new ButtonBase[3];
            for (int i = 0; i < 3; i++)
            {
                // Trophies are drawn about two thirds of a unit square.
                SpriteBase tro = SpriteLoader.GetSpriteLoader().CreateSprite(trophySprite, spriteLocs[i], 0.6666667f, 0.6666667f);
                ButtonBase b = ButtonBase.CreateNew(0.6666667f, 0.6666667f, tro, null, null);
                questButts[i] = b;
                AddChild(questButts[i]);
                questButts[i].Visible = true;
                questButts[i].ToolTip = TextManager.getTextManager().GetText("ClassChallenge_" + (i + 1).ToString()) + "\n" + tips[i];

                // Only current or completed quests can be started; clicking also closes this panel.
                if (spriteLocs[i].x > 0)
                {
                    questButts[i].AddEvent(MouseEventType.mouseRelease, typeof(SetQuestEvent), new object[] { toInstall[i], toInstall[i].Name });
                    questButts[i].AddEvent(MouseEventType.mouseRelease, typeof(UIClosePanelEvent), new object[] { this });
                }
            }

            // The three trophies sit 0.8 below the class button, at x offsets of -0.5, +0.25 and
            // +1 from it.
            questButts[0].transform.localPosition = new Vector3(butt.transform.localPosition.x - 0.5f, butt.transform.localPosition.y - 0.8f, -0.1f);

            questButts[1].transform.localPosition = new Vector3(butt.transform.localPosition.x + 0.25f, butt.transform.localPosition.y - 0.8f, -0.1f);

            questButts[2].transform.localPosition = new Vector3(butt.transform.localPosition.x + 1f, butt.transform.localPosition.y - 0.8f, -0.1f);
        }
    }

    /// <summary>
    /// Rebuilds each slot button's icon, tooltip and click event from the building's current slot
    /// state. slotButtons[count] follows building.Slots order, so the slot count must not change
    /// after PopulatePanel.
    /// </summary>
    public override void RefreshPanel()
    {
        base.RefreshPanel();

        int count = 0;
        int unboughtSlots = 0;

        foreach (BuildingSlot slot in building.Slots)
        {
            if (slotButtons[count].OverlayIcon != null)
            {
                // The old icon is destroyed first so that repeated refreshes do not stack sprites.
                slotButtons[count].OverlayIcon.Destroy();
            }

            if (slot.GetSpritePath().Length > 0)
            {
                SpriteBase spr = SpriteLoader.GetSpriteLoader().CreateSprite(slot.GetSpritePath(), 30, 30, 1, 1);
                slotButtons[count].OverlayIcon = spr;
            }
            else if (slot.GetSpriteNumber() > -1)
            {
                SpriteBase spr = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(slot.GetSpriteNumber(), 1.0f, 1.0f, slot.GetHueShift());
                slotButtons[count].OverlayIcon = spr;
            }

            if (slot.faded)
            {
                slotButtons[count].LookDisabled();
            }

            // The cost line's color depends on whether the slot cost plus the kingdom's existing
            // PreparationCost exceeds Gold. For example, a cost of 30 with 20 already prepared and
            // 40 gold gives 50 > 40, which takes this first branch.
            if (slot.Cost + KingdomManager.kingdom.PreparationCost > KingdomManager.kingdom.Gold)
            {
                slotButtons[count].ToolTip = slot.ListText + "\n!#a#!" + TextManager.getTextManager().GetText("Kingdom_prepcost_display") + slot.Cost.ToString() + "\n!#m#!" + slot.ToolTip;
            }
            else
            {
                slotButtons[count].ToolTip = slot.ListText + "\n!#y#!" + TextManager.getTextManager().GetText("Kingdom_prepcost_display") + slot.Cost.ToString() + "\n!#m#!" + slot.ToolTip;
            }
            // The removal title applies only to freeable slots whose type is a subtype of
            // BuildingSlot, and it wraps the cost tooltip built just above.
            if (slot.Freeable && slot.GetType() != typeof(BuildingSlot))
            {
                slotButtons[count].ToolTip = slot.ListText + "\n!#a#!" + TextManager.getTextManager().GetText("Kingdom_prep_removeTitle") + "\n!#w#!" + slotButtons[count].ToolTip;
            }

            // A slot whose type is exactly BuildingSlot counts as unbought.
            if (slot.GetType() == typeof(BuildingSlot))
            {
                unboughtSlots++;
            }

            // Removing the event before adding it keeps one click handler per button across
            // refreshes, bound to the slot now at that index.
            slotButtons[count].RemoveEvent(MouseEventType.mouseClick, typeof(ClickSlotEvent));
            slotButtons[count].AddEvent(MouseEventType.mouseClick, typeof(ClickSlotEvent), new object[] { slot, building, this });
            count++;
        }
        // Every refresh that finds unbought slots opens a PurchaseSlotPanel for them.
        if (unboughtSlots > 0)
        {
            PurchaseSlotPanel.CreateNew(building, building.SlotTypes, unboughtSlots, false);
        }
        if (lootPanel != null)
        {
            lootPanel.RefreshPanel();
        }
    }
}
