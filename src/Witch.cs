/*
 * Defines four tiers of a building whose Upgrade methods each queue a BuildingSpawnEvent for the
 * next tier. Tiers 1 to 3 set the kingdom's potion capacity in SetupSlots, to 3, 4 and 5. They
 * also lay out one hidden overlay button per unit of that capacity across the building button.
 * SetStateOverlay hides and disables every overlay, then in the Preparation state shows them and
 * fills one per potion held. Tiers 1 and 2 become upgradable only when a given witch quest is
 * complete, which is checked each time the panel is created.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// Entry tier: upgradable for 200, with no slots or overlays of its own.
/// </summary>
public class Witch_lvl0 : BuildingBase
{
    public Witch_lvl0()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = true;
        upgradeCost = 200;
        name = "Witch00";
        string tex = "textures/Buildings/AdventurersGuild_lvl1";

        buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("Witch_Name00"));
        parentPanel.AddChild(buildingButton);
        buildingButton.transform.localPosition = new Vector3(12f, 4f, -1f);
        buildingButton.ToolTip = TextManager.getTextManager().GetText("Witch_ToolTip00");
        buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this });

        seriesBuildings.Add(typeof(Witch_lvl1));
        seriesBuildings.Add(typeof(Witch_lvl2));
        seriesBuildings.Add(typeof(Witch_lvl3));
    }
    protected override void CreateBuildingPanel()
    {
        buildingPanel = BuildingBasePanel.CreateNew(this);
    }
    public override void Upgrade()
    {
        base.Upgrade();
        // The next tier is queued only after the base upgrade has run.
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(Witch_lvl1)));
    }
}

public class Witch_lvl1 : BuildingBase
{
    /// <summary>
    /// Overlay buttons in column order; the i-th button shows the i-th entry of the potion list.
    /// </summary>
    protected List<PrepOverlayToggleButton> prepOverlayButtons = new List<PrepOverlayToggleButton>();

    public Witch_lvl1()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        // Starts locked; CreateBuildingPanel unlocks it once WitchQuest03 is among the completed
        // quests.
        canUpgrade = false;
        upgradeCost = 600;
        name = "Witch01";
        string tex = "textures/Buildings/AdventurersGuild_lvl1";

        buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("Witch_Name01"));
        parentPanel.AddChild(buildingButton);
        buildingButton.transform.localPosition = new Vector3(12f, 4f, -1f);
        buildingButton.ToolTip = TextManager.getTextManager().GetText("Witch_ToolTip01");
        buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this });

        seriesBuildings.Add(typeof(Witch_lvl0));
        seriesBuildings.Add(typeof(Witch_lvl2));
        seriesBuildings.Add(typeof(Witch_lvl3));
    }

    protected override void CreateBuildingPanel()
    {
        // A match only ever sets the flag to true, so once unlocked this instance stays unlocked.
        foreach (Type ite in KingdomManager.questManager.CompleteQuests)
        {
            if (ite == typeof(WitchQuest03))
            {
                canUpgrade = true;
            }
        }
        
        // Uses WitchPanel instead of the BuildingBasePanel that most other buildings here create.
        buildingPanel = WitchPanel.CreateNew(this);
    }

    protected override void SetupSlots()
    {
        // base.SetupSlots is not called here; the slot list holds only the potion slots below.
        InfoCarrier.GetInfoCarrier().UpgradeSlots.Clear();
        // This capacity also sets how many overlay buttons SetupRaceClassOverlayButtons creates,
        // based on the value when that method runs.
        KingdomManager.kingdom.Potions.MaxSize = 3;
        slots.Add(new Witch_Health());
        slots.Add(new Witch_Mana());
        slots.Add(new Witch_Antidote());
        slots.Add(new Witch_Fortitude());

        EventManager.AddEvent(new AccoladeAvailableEvent(new PuristAccolade()));
    }

    public override void AddShopPool()
    {
        base.AddShopPool();
    }

    protected override void SetupRaceClassOverlayButtons()
    {
        base.SetupRaceClassOverlayButtons();

        // Three columns match the capacity of 3, so all overlays fit in a single row.
        int numCols = 3;

        int horSubdivs = numCols;
        int vertSubdivs = 1;

        // For a button 7 wide, each column is 7 / 3 ≈ 2.33 wide with centres at about 1.17, 3.5
        // and 5.83; a height of 1 gives a row centre of 0.5.
        float horSubSize = buildingButton.Width / (float)horSubdivs;
        float horSubOffset = horSubSize / 2f;
        float verSubSize = buildingButton.Height / (float)vertSubdivs;
        float verSubOffset = verSubSize / 2f;
        
        int currentRow = 0;
        int currentCol = 0;
        for(int i = 0; i < KingdomManager.kingdom.Potions.MaxSize; i++)
        {
            PrepOverlayToggleButton prepOverlay = PrepOverlayToggleButton.CreateNew(PrepType.Prep);
            buildingButton.AddChild(prepOverlay);
            // The centre minus half the overlay size gives its corner position; z starts at 2
            // while hidden.
            prepOverlay.transform.localPosition = new Vector3(horSubOffset+(currentCol*horSubSize) - prepOverlay.Width / 2, verSubOffset + (currentRow * verSubSize) - prepOverlay.Height / 2, 2f);
            prepOverlay.Visible = false;

            prepOverlayButtons.Add(prepOverlay);
            prepOverlay.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this });

            // Wraps to a new row after numCols buttons, which happens only if capacity exceeds the
            // column count.
            currentCol++;
            if (currentCol >= numCols)
            {
                currentCol = 0;
                currentRow++;
            }
        }
    }

    /// <summary>
    /// The overlays in prepOverlayButtons take the place of the base prep buttons.
    /// </summary>
    public override void SetupPrepOverlayButtons()
    {
        //remove prep overlays on witches
        prepButtons = new List<PrepOverlayToggleButton>();
    }

    public override void SetStateOverlay(KingdomState kingdomStates)
    {
        base.SetStateOverlay(kingdomStates);

        // Every state starts by hiding and disabling all overlays at z 2, so leaving Preparation
        // clears them.
        foreach (PrepOverlayToggleButton pob in prepOverlayButtons)
        {
            pob.Visible = false;
            pob.ButtonEnabled = false;
            pob.transform.localPosition = new Vector3(pob.transform.localPosition.x, pob.transform.localPosition.y, 2f);
        }

        if (kingdomStates == KingdomState.Preparation)
        {
            foreach (PrepOverlayToggleButton pob in prepOverlayButtons)
            {
                // Old icons are destroyed and toggles cleared first, so potions no longer held do
                // not keep showing.
                if (pob.OverlayIcon != null)
                {
                    pob.OverlayIcon.Destroy();
                }
                pob.ToggledOn = false;
            }

            
            int counter = 0;
            // The potions fill buttons from index 0 in list order; buttons past the last potion
            // stay empty and untoggled.
            foreach (InventoryItem ite in KingdomManager.kingdom.Potions.PotionList)
            {
                prepOverlayButtons[counter].OverlayIcon = ite.CreateSprite(1f, 1f);
                prepOverlayButtons[counter].ToggledOn = true;
                prepOverlayButtons[counter].MouseOut();
                counter++;
            }

            // With no active quest the buttons are enabled; an active quest's prepListBan value
            // decides instead.
            bool prepListBan = true;
            if (InfoCarrier.GetInfoCarrier().ActiveQuest != null)
            {
                prepListBan = InfoCarrier.GetInfoCarrier().ActiveQuest.prepListBan;
            }

            foreach (PrepOverlayToggleButton pob in prepOverlayButtons)
            {
                pob.Visible = true;
                pob.ButtonEnabled = prepListBan;
                // Shown overlays move to z -0.2 from the hidden z of 2.
                pob.transform.localPosition = new Vector3(pob.transform.localPosition.x, pob.transform.localPosition.y, 0f - 0.2f);
            }
        }
    }

    public override void Upgrade()
    {
        base.Upgrade();
        // Queues tier 2 after the base upgrade.
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(Witch_lvl2)));
    }
}

/// <summary>
/// Second tier: potion capacity 4, six potion slots, unlocked for upgrade by WitchQuest06.
/// </summary>
public class Witch_lvl2 : BuildingBase
{
    protected List<PrepOverlayToggleButton> prepOverlayButtons = new List<PrepOverlayToggleButton>();

    public Witch_lvl2()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = false;
        upgradeCost = 1250;
        name = "Witch02";
        string tex = "textures/Buildings/AdventurersGuild_lvl1";

        buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("Witch_Name02"));
        parentPanel.AddChild(buildingButton);
        buildingButton.transform.localPosition = new Vector3(12f, 4f, -1f);
        buildingButton.ToolTip = TextManager.getTextManager().GetText("Witch_ToolTip02");
        buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this });

        seriesBuildings.Add(typeof(Witch_lvl0));
        seriesBuildings.Add(typeof(Witch_lvl1));
        seriesBuildings.Add(typeof(Witch_lvl3));
    }

    protected override void CreateBuildingPanel()
    {
        // Same one-way unlock as tier 1, keyed to WitchQuest06.
        foreach (Type ite in KingdomManager.questManager.CompleteQuests)
        {
            if (ite == typeof(WitchQuest06))
            {
                canUpgrade = true;
            }
        }
        
        buildingPanel = WitchPanel.CreateNew(this);
    }

    protected override void SetupSlots()
    {
        InfoCarrier.GetInfoCarrier().UpgradeSlots.Clear();
        // Capacity 4 gives four overlay buttons; unlike tier 1, no accolade event is queued here.
        KingdomManager.kingdom.Potions.MaxSize = 4;
        slots.Add(new Witch_Health());
        slots.Add(new Witch_Mana());
        slots.Add(new Witch_Antidote());
        slots.Add(new Witch_Fortitude());
        slots.Add(new Witch_Strength());
        slots.Add(new Witch_DamageToMana());
    }

    public override void AddShopPool()
    {
        base.AddShopPool();
    }

    public override void SetupPrepOverlayButtons()
    {
        //remove prep overlays on witches
        prepButtons = new List<PrepOverlayToggleButton>();
    }

    protected override void SetupRaceClassOverlayButtons()
    {
        base.SetupRaceClassOverlayButtons();

        // Four columns for four potions in one row.
        int numCols = 4;

        int horSubdivs = numCols;
        int vertSubdivs = 1;

        // For a button 7 wide, columns are 1.75 wide with centres at 0.875, 2.625, 4.375 and
        // 6.125.
        float horSubSize = buildingButton.Width / (float)horSubdivs;
        float horSubOffset = horSubSize / 2f;
        float verSubSize = buildingButton.Height / (float)vertSubdivs;
        float verSubOffset = verSubSize / 2f;

        int currentRow = 0;
        int currentCol = 0;
        for (int i = 0; i < KingdomManager.kingdom.Potions.MaxSize; i++)
        {
            PrepOverlayToggleButton prepOverlay = PrepOverlayToggleButton.CreateNew(PrepType.Prep);
            buildingButton.AddChild(prepOverlay);
            prepOverlay.transform.localPosition = new Vector3(horSubOffset + (currentCol * horSubSize) - prepOverlay.Width / 2, verSubOffset + (currentRow * verSubSize) - prepOverlay.Height / 2, 2f);
            prepOverlay.Visible = false;

            prepOverlayButtons.Add(prepOverlay);
            prepOverlay.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this });

            currentCol++;
            if (currentCol >= numCols)
            {
                currentCol = 0;
                currentRow++;
            }
        }
    }

    public override void SetStateOverlay(KingdomState kingdomStates)
    {
        base.SetStateOverlay(kingdomStates);

        // Same hide-then-refill sequence as tier 1, over four buttons.
        foreach (PrepOverlayToggleButton pob in prepOverlayButtons)
        {
            pob.Visible = false;
            pob.ButtonEnabled = false;
            pob.transform.localPosition = new Vector3(pob.transform.localPosition.x, pob.transform.localPosition.y, 2f);
        }

        if (kingdomStates == KingdomState.Preparation)
        {
            foreach (PrepOverlayToggleButton pob in prepOverlayButtons)
            {
                if (pob.OverlayIcon != null)
                {
                    pob.OverlayIcon.Destroy();
                }
                pob.ToggledOn = false;
            }


            int counter = 0;
            foreach (InventoryItem ite in KingdomManager.kingdom.Potions.PotionList)
            {
                prepOverlayButtons[counter].OverlayIcon = ite.CreateSprite(1f, 1f);
                prepOverlayButtons[counter].ToggledOn = true;
                prepOverlayButtons[counter].MouseOut();
                counter++;
            }

            // Enabled by default; an active quest's prepListBan value takes over when present.
            bool prepListBan = true;
            if (InfoCarrier.GetInfoCarrier().ActiveQuest != null)
            {
                prepListBan = InfoCarrier.GetInfoCarrier().ActiveQuest.prepListBan;
            }

            foreach (PrepOverlayToggleButton pob in prepOverlayButtons)
            {
                pob.Visible = true;
                pob.ButtonEnabled = prepListBan;
                pob.transform.localPosition = new Vector3(pob.transform.localPosition.x, pob.transform.localPosition.y, 0f - 0.2f);
            }
        }
    }

    public override void Upgrade()
    {
        base.Upgrade();
        // Queues the final tier after the base upgrade.
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(Witch_lvl3)));
    }
}

/// <summary>
/// Final tier: canUpgrade stays false, since nothing here sets it and there is no Upgrade override.
/// </summary>
public class Witch_lvl3 : BuildingBase
{
    protected List<PrepOverlayToggleButton> prepOverlayButtons = new List<PrepOverlayToggleButton>();

    public Witch_lvl3()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = false;
        upgradeCost = 200;
        name = "Witch03";
        string tex = "textures/Buildings/AdventurersGuild_lvl1";

        buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("Witch_Name03"));
        parentPanel.AddChild(buildingButton);
        buildingButton.transform.localPosition = new Vector3(12f, 4f, -1f);
        buildingButton.ToolTip = TextManager.getTextManager().GetText("Witch_ToolTip03");
        buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this });

        seriesBuildings.Add(typeof(Witch_lvl0));
        seriesBuildings.Add(typeof(Witch_lvl1));
        seriesBuildings.Add(typeof(Witch_lvl2));
    }

    protected override void CreateBuildingPanel()
    {
        buildingPanel = WitchPanel.CreateNew(this);
    }

    protected override void SetupSlots()
    {
        InfoCarrier.GetInfoCarrier().UpgradeSlots.Clear();
        // Capacity 5 with nine potion slots, the six from tier 2 plus three more.
        KingdomManager.kingdom.Potions.MaxSize = 5;
        slots.Add(new Witch_Health());
        slots.Add(new Witch_Mana());
        slots.Add(new Witch_Antidote());
        slots.Add(new Witch_Fortitude());
        slots.Add(new Witch_Strength());
        slots.Add(new Witch_DamageToMana());
        slots.Add(new Witch_Dodge());
        slots.Add(new Witch_Reflex());
        slots.Add(new Witch_Crush());
    }

    public override void AddShopPool()
    {
        base.AddShopPool();
    }

    public override void SetupPrepOverlayButtons()
    {
        //remove prep overlays on witches
        prepButtons = new List<PrepOverlayToggleButton>();
    }

    protected override void SetupRaceClassOverlayButtons()
    {
        base.SetupRaceClassOverlayButtons();

        // Five columns for five potions in one row.
        int numCols = 5;

        int horSubdivs = numCols;
        int vertSubdivs = 1;

        // For a button 7 wide, columns are 1.4 wide with centres at 0.7, 2.1, 3.5, 4.9 and 6.3.
        float horSubSize = buildingButton.Width / (float)horSubdivs;
        float horSubOffset = horSubSize / 2f;
        float verSubSize = buildingButton.Height / (float)vertSubdivs;
        float verSubOffset = verSubSize / 2f;

        int currentRow = 0;
        int currentCol = 0;
        for (int i = 0; i < KingdomManager.kingdom.Potions.MaxSize; i++)
        {
            PrepOverlayToggleButton prepOverlay = PrepOverlayToggleButton.CreateNew(PrepType.Prep);
            buildingButton.AddChild(prepOverlay);
            prepOverlay.transform.localPosition = new Vector3(horSubOffset + (currentCol * horSubSize) - prepOverlay.Width / 2, verSubOffset + (currentRow * verSubSize) - prepOverlay.Height / 2, 2f);
            prepOverlay.Visible = false;

            prepOverlayButtons.Add(prepOverlay);
            prepOverlay.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this });

            currentCol++;
            if (currentCol >= numCols)
            {
                currentCol = 0;
                currentRow++;
            }
        }
    }

    public override void SetStateOverlay(KingdomState kingdomStates)
    {
        base.SetStateOverlay(kingdomStates);

        // Same hide-then-refill sequence as the lower tiers, over five buttons.
        foreach (PrepOverlayToggleButton pob in prepOverlayButtons)
        {
            pob.Visible = false;
            pob.ButtonEnabled = false;
            pob.transform.localPosition = new Vector3(pob.transform.localPosition.x, pob.transform.localPosition.y, 2f);
        }

        if (kingdomStates == KingdomState.Preparation)
        {
            foreach (PrepOverlayToggleButton pob in prepOverlayButtons)
            {
                if (pob.OverlayIcon != null)
                {
                    pob.OverlayIcon.Destroy();
                }
                pob.ToggledOn = false;
            }


            int counter = 0;
            foreach (InventoryItem ite in KingdomManager.kingdom.Potions.PotionList)
            {
                prepOverlayButtons[counter].OverlayIcon = ite.CreateSprite(1f, 1f);
                prepOverlayButtons[counter].ToggledOn = true;
                prepOverlayButtons[counter].MouseOut();
                counter++;
            }

            // Enabled by default; an active quest's prepListBan value takes over when present.
            bool prepListBan = true;
            if (InfoCarrier.GetInfoCarrier().ActiveQuest != null)
            {
                prepListBan = InfoCarrier.GetInfoCarrier().ActiveQuest.prepListBan;
            }

            foreach (PrepOverlayToggleButton pob in prepOverlayButtons)
            {
                pob.Visible = true;
                pob.ButtonEnabled = prepListBan;
                pob.transform.localPosition = new Vector3(pob.transform.localPosition.x, pob.transform.localPosition.y, 0f - 0.2f);
            }
        }
    }
}
