/*
 * Defines four tiers of a building. The first three can be upgraded for 150, 1000 and 2000, and
 * each Upgrade queues a BuildingSpawnEvent for the next tier. Each tier adds one class to the
 * overlays, and its class upgrade slot names the class the next tier adds. Tiers 1 and 2 also
 * offer glyph-magnet and pickup-swap upgrade slots. Tiers 2 and 3 turn these into building slots
 * through slotTypes, and tier 3 combines all six.
 */
using UnityEngine;

public class WizardsTower_lvl0 : BuildingBase
{
    public WizardsTower_lvl0()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        // Entry tier: no class overlays yet, but all three classes are listed as possible.
        canUpgrade = true;
        upgradeCost = 150;
        name = "WizardsTower00";
        string tex = "textures/Dirt";

        buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("WizardsTower_Name00"));
        parentPanel.AddChild(buildingButton);
        buildingButton.transform.localPosition = new Vector3(12f, 12.5f, -1f);
        buildingButton.ToolTip = TextManager.getTextManager().GetText("WizardsTower_ToolTip00");
        buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this });

        possibleClassTypes.Add(typeof(ClassWizard));
        possibleClassTypes.Add(typeof(ClassSorcerer));
        possibleClassTypes.Add(typeof(ClassBloodmage));

        // Names ClassWizard, the class that appears in classTypes at tier 1.
        upgradeSlots.Add(new ClassSlot_Base(typeof(ClassWizard)));

        seriesBuildings.Add(typeof(WizardsTower_lvl1));
        seriesBuildings.Add(typeof(WizardsTower_lvl2));
        seriesBuildings.Add(typeof(WizardsTower_lvl3));
    }

    protected override void CreateBuildingPanel()
    {
        buildingPanel = BuildingBasePanel.CreateNew(this);
    }

    public override void Upgrade()
    {
        base.Upgrade();
        // The next tier is queued only after the base upgrade has run.
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(WizardsTower_lvl1)));
    }
}

public class WizardsTower_lvl1 : BuildingBase
{
    public WizardsTower_lvl1()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = true;
        upgradeCost = 1000;
        name = "WizardsTower01";
        string tex = "textures/Buildings/AdventurersGuild_lvl1";

        buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("WizardsTower_Name01"));
        parentPanel.AddChild(buildingButton);
        buildingButton.transform.localPosition = new Vector3(12f, 12.5f, -1f);
        buildingButton.ToolTip = TextManager.getTextManager().GetText("WizardsTower_ToolTip01");
        buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this });

        //class overlays
        classTypes.Add(typeof(ClassWizard));

        possibleClassTypes.Add(typeof(ClassWizard));
        possibleClassTypes.Add(typeof(ClassSorcerer));
        possibleClassTypes.Add(typeof(ClassBloodmage));

        // Names ClassSorcerer, the class tier 2 adds to its overlays.
        upgradeSlots.Add(new ClassSlot_Base(typeof(ClassSorcerer)));

        // These three glyph magnets are the same types tier 2 registers as slot types.
        upgradeSlots.Add(new GlyphMagnet_Extra());
        upgradeSlots.Add(new GlyphMagnet_Defend());
        upgradeSlots.Add(new GlyphMagnet_Fireball());

        seriesBuildings.Add(typeof(WizardsTower_lvl0));
        seriesBuildings.Add(typeof(WizardsTower_lvl2));
        seriesBuildings.Add(typeof(WizardsTower_lvl3));
    }

    protected override void CreateBuildingPanel()
    {
        buildingPanel = BuildingBasePanel.CreateNew(this);
    }
    public override void Upgrade()
    {
        base.Upgrade();
        // Queues tier 2 after the base upgrade.
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(WizardsTower_lvl2)));
    }
}

public class WizardsTower_lvl2 : BuildingBase
{
    public WizardsTower_lvl2()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = true;
        upgradeCost = 2000;
        name = "WizardsTower02";
        string tex = "textures/Buildings/AdventurersGuild_lvl2";

        buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("WizardsTower_Name02"));
        parentPanel.AddChild(buildingButton);
        buildingButton.transform.localPosition = new Vector3(12f, 12.5f, -1f);
        buildingButton.ToolTip = TextManager.getTextManager().GetText("WizardsTower_ToolTip02");
        buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this });

        //class overlays
        classTypes.Add(typeof(ClassWizard));
        classTypes.Add(typeof(ClassSorcerer));

        possibleClassTypes.Add(typeof(ClassWizard));
        possibleClassTypes.Add(typeof(ClassSorcerer));
        possibleClassTypes.Add(typeof(ClassBloodmage));

        // Names ClassBloodmage, the class tier 3 adds to its overlays.
        upgradeSlots.Add(new ClassSlot_Base(typeof(ClassBloodmage)));

        // These three pickup swaps reappear as slot types in tier 3.
        upgradeSlots.Add(new PickupSwap_AttackForMana());
        upgradeSlots.Add(new PickupSwap_HealthForAttack());
        upgradeSlots.Add(new PickupSwap_ManaForHealth());

        // Goat is the first enemy type this building adds, paired with GoatBoss.
        enemyTypes.Add(typeof(Goat));

        bossTypes.Add(typeof(GoatBoss));

        seriesBuildings.Add(typeof(WizardsTower_lvl0));
        seriesBuildings.Add(typeof(WizardsTower_lvl1));
        seriesBuildings.Add(typeof(WizardsTower_lvl3));
    }

    protected override void SetupSlots()
    {
        base.SetupSlots();
        // One BuildingSlot and two EmptySlots are added, with the three glyph magnets from tier 1
        // registered as slot types.
        slots.Add(new BuildingSlot());
        slots.Add(new EmptySlot());
        slots.Add(new EmptySlot());

        slotTypes.Add(typeof(GlyphMagnet_Fireball));
        slotTypes.Add(typeof(GlyphMagnet_Defend));
        slotTypes.Add(typeof(GlyphMagnet_Extra));

        // Queues the same accolade event as Witch_lvl1's SetupSlots.
        EventManager.AddEvent(new AccoladeAvailableEvent(new PuristAccolade()));
    }

    public override void Upgrade()
    {
        base.Upgrade();
        // Queues the final tier after the base upgrade.
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(WizardsTower_lvl3)));
    }

    protected override void CreateBuildingPanel()
    {
        buildingPanel = BuildingBasePanel.CreateNew(this);
    }
}

public class WizardsTower_lvl3 : BuildingBase
{
    public WizardsTower_lvl3()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        // Final tier: no upgrade cost is set and there is no Upgrade override.
        canUpgrade = false;
        name = "WizardsTower03";
        string tex = "textures/Buildings/AdventurersGuild_lvl2";

        buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("WizardsTower_Name03"));
        parentPanel.AddChild(buildingButton);
        buildingButton.transform.localPosition = new Vector3(12f, 12.5f, -1f);
        buildingButton.ToolTip = TextManager.getTextManager().GetText("WizardsTower_ToolTip03");
        buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this });

        //class overlays
        classTypes.Add(typeof(ClassWizard));
        classTypes.Add(typeof(ClassSorcerer));
        classTypes.Add(typeof(ClassBloodmage));

        possibleClassTypes.Add(typeof(ClassWizard));
        possibleClassTypes.Add(typeof(ClassSorcerer));
        possibleClassTypes.Add(typeof(ClassBloodmage));

        // BloodPowerGlyph is added once all three classes are present.
        glyphTypes.Add(typeof(BloodPowerGlyph));

        enemyTypes.Add(typeof(Goat));
        enemyTypes.Add(typeof(Golem));

        bossTypes.Add(typeof(GoatBoss));
        bossTypes.Add(typeof(GolemBoss));

        seriesBuildings.Add(typeof(WizardsTower_lvl0));
        seriesBuildings.Add(typeof(WizardsTower_lvl1));
        seriesBuildings.Add(typeof(WizardsTower_lvl2));
    }
    protected override void SetupSlots()
    {
        base.SetupSlots();
        // Three BuildingSlots and three EmptySlots go with six slot types, the pickup swaps from
        // tier 2 followed by the glyph magnets from tier 1.
        slots.Add(new BuildingSlot());
        slots.Add(new BuildingSlot());
        slots.Add(new BuildingSlot());
        slots.Add(new EmptySlot());
        slots.Add(new EmptySlot());
        slots.Add(new EmptySlot());

        slotTypes.Add(typeof(PickupSwap_AttackForMana));
        slotTypes.Add(typeof(PickupSwap_HealthForAttack));
        slotTypes.Add(typeof(PickupSwap_ManaForHealth));
        slotTypes.Add(typeof(GlyphMagnet_Extra));
        slotTypes.Add(typeof(GlyphMagnet_Defend));
        slotTypes.Add(typeof(GlyphMagnet_Fireball));
    }

    protected override void CreateBuildingPanel()
    {
        buildingPanel = BuildingBasePanel.CreateNew(this);
    }
}
