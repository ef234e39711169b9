/*
 * Defines the kingdom's town buildings. Each constructor puts a text button on the kingdom panel,
 * sets its tooltip and wires its click events. The Tavern button opens the map and switches to the
 * Map state instead of showing a building panel, and it shows a quest icon while new quests are
 * flagged. The thief den levels form an upgrade chain: each Upgrade runs the base upgrade, then
 * queues a spawn of the next level. Each level lists the other levels as seriesBuildings and adds
 * its own class, enemy, boss and upgrade slot types.
 */
using UnityEngine;

public class Tavern : BuildingBase {

    #region Fields

    /// <summary>
    /// The quest marker is a child of the Tavern button, so it moves with the button.
    /// </summary>
    protected SpriteBase questIcon;

    #endregion
    #region Constructor

    public Tavern() : base(KingdomManager.interfaceManager.KingdomPanel) {
        canUpgrade = false;
        upgradeCost = 0;

        name = "Tavern";

        buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("Tavern_Name00"));
        parentPanel.AddChild(buildingButton);
        buildingButton.transform.localPosition = new Vector3(1f, 8.5f, -1f);
        buildingButton.ToolTip = TextManager.getTextManager().GetText("Tavern_ToolTip00");
        // Both events fire on the same click, first showing the map and then setting the Map
        // state; this button has no UIShowBuildingPanelEvent.
        buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowMapEvent), new object[] { });
        buildingButton.AddEvent(MouseEventType.mouseClick, typeof(SetStateEvent), new object[] { KingdomState.Map });

        questIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(21509, 1.1333333f, 1.1333333f);
        buildingButton.AddChild(questIcon);
        // Offsets are taken from the button's own size, so the icon sits 0.7 in from its far
        // corner; for a 7 by 1 button that is (6.3, 0.3), drawn slightly in front at z -0.1.
        questIcon.transform.localPosition = new Vector3(buildingButton.Width - 0.7f, buildingButton.Height - 0.7f, -0.1f);
        questIcon.Visible = false;
        // At construction the icon follows the NewQuests flag whatever the current state is.
        if (InfoCarrier.GetInfoCarrier().NewQuests) {
            questIcon.Visible = true;
        }
    }
    #endregion

    protected override void CreateBuildingPanel() {
        // Building the panel counts as seeing the quests: the flag is cleared, so later
        // SetStateOverlay calls keep the icon hidden until the flag is set again.
        questIcon.Visible = false;
        InfoCarrier.GetInfoCarrier().NewQuests = false;
        buildingPanel = TavernPanel.CreateNew(this);
    }

    public override void SetStateOverlay(KingdomState kingdomStates) {
        base.SetStateOverlay(kingdomStates);
        // The icon is hidden first and shown again only in the Building state with quests pending;
        // in the Map or Preparation state it stays hidden even when NewQuests is true.
        questIcon.Visible = false;
        if (kingdomStates == KingdomState.Building && InfoCarrier.GetInfoCarrier().NewQuests) {
            questIcon.Visible = true;
        }
    }
}

public class Taxidermist : BuildingBase {

    #region Constructor

    public Taxidermist() : base(KingdomManager.interfaceManager.KingdomPanel) {
        canUpgrade = false;
        upgradeCost = 0;

        name = "Taxidermist";

        buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("Taxidermist_Name00"));
        parentPanel.AddChild(buildingButton);
        buildingButton.transform.localPosition = new Vector3(1f, 7f, -1f);
        buildingButton.ToolTip = TextManager.getTextManager().GetText("Taxidermist_ToolTip00");
        // Unlike the Tavern, this button opens the building's own panel by passing the building
        // itself to the event.
        buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this });
    }
    #endregion

    protected override void CreateBuildingPanel() {
        buildingPanel = TaxidermistPanel.CreateNew(this);
    }

}

public class ThiefDen_Demo : BuildingBase {

    #region Constructor

    public ThiefDen_Demo() : base(KingdomManager.interfaceManager.KingdomPanel) {
        canUpgrade = false;

        // This demo den stands at x = 1, apart from the levelled dens at x = 12, and it sets both
        // thief classes, the poison glyph and two enemy and boss pairs at once.
        name = "ThiefDen03";

        buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("ThiefDen_Name03"));
        parentPanel.AddChild(buildingButton);
        buildingButton.transform.localPosition = new Vector3(1f, 15.5f, -1f);
        buildingButton.ToolTip = TextManager.getTextManager().GetText("ThiefDen_ToolTip03");
        buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this });

        classTypes.Add(typeof(ClassThief));
        classTypes.Add(typeof(ClassRogue));
        possibleClassTypes.Add(typeof(ClassThief));
        possibleClassTypes.Add(typeof(ClassRogue));
        glyphTypes.Add(typeof(PoisonGlyph));
        enemyTypes.Add(typeof(Gorgon));
        enemyTypes.Add(typeof(Bandit));
        bossTypes.Add(typeof(GorgonBoss));
        bossTypes.Add(typeof(BanditBoss));
    }
    #endregion

    protected override void CreateBuildingPanel() {
        buildingPanel = BuildingBasePanel.CreateNew(this);
    }

    protected override void SetupSlots() {
        // The base slots are set up first, so the Market and Smugglers slots follow whatever the
        // base adds.
        base.SetupSlots();
        slots.Add(new ThiefDen_Market());
        slots.Add(new ThiefDen_Smugglers());
    }
}

public class ThiefDen_lvl0 : BuildingBase {

    #region Constructor

    public ThiefDen_lvl0() : base(KingdomManager.interfaceManager.KingdomPanel) {
        canUpgrade = true;
        // Upgrade costs rise along the chain: 150 at level 0, 1000 at level 1 and 2000 at level 2.
        upgradeCost = 150;

        name = "ThiefDen00";

        buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("ThiefDen_Name00"));
        parentPanel.AddChild(buildingButton);
        // All levels use the same position, so the button of a spawned next level lands where the
        // previous one was.
        buildingButton.transform.localPosition = new Vector3(12f, 15.5f, -1f);
        buildingButton.ToolTip = TextManager.getTextManager().GetText("ThiefDen_ToolTip00");
        buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this });

        possibleClassTypes.Add(typeof(ClassThief));
        possibleClassTypes.Add(typeof(ClassRogue));
        possibleClassTypes.Add(typeof(ClassAssassin));
        // Each level's upgradeSlots anticipate the next level. Here ClassThief matches lvl1's
        // classTypes, lvl1's ClassRogue reappears in lvl2's classTypes, and lvl1's Market and
        // BossBet reappear in lvl2's slotTypes.
        upgradeSlots.Add(new ClassSlot_Base(typeof(ClassThief)));
        // seriesBuildings lists every other level of the chain, never the building itself.
        seriesBuildings.Add(typeof(ThiefDen_lvl1));
        seriesBuildings.Add(typeof(ThiefDen_lvl2));
        seriesBuildings.Add(typeof(ThiefDen_lvl3));
    }
    #endregion

    protected override void CreateBuildingPanel() {
        buildingPanel = BuildingBasePanel.CreateNew(this);
    }

    public override void Upgrade() {
        // The base upgrade runs before the spawn is queued; the next level is created when the
        // event is processed, not here.
        base.Upgrade();
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(ThiefDen_lvl1)));
    }
}

public class ThiefDen_lvl1 : BuildingBase {

    #region Constructor

    public ThiefDen_lvl1() : base(KingdomManager.interfaceManager.KingdomPanel) {
        canUpgrade = true;
        upgradeCost = 1000;

        name = "ThiefDen01";

        buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("ThiefDen_Name01"));
        parentPanel.AddChild(buildingButton);
        buildingButton.transform.localPosition = new Vector3(12f, 15.5f, -1f);
        buildingButton.ToolTip = TextManager.getTextManager().GetText("ThiefDen_ToolTip01");
        buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this });

        classTypes.Add(typeof(ClassThief));
        possibleClassTypes.Add(typeof(ClassThief));
        possibleClassTypes.Add(typeof(ClassRogue));
        possibleClassTypes.Add(typeof(ClassAssassin));
        upgradeSlots.Add(new ClassSlot_Base(typeof(ClassRogue)));
        upgradeSlots.Add(new ThiefDen_Market());
        upgradeSlots.Add(new ThiefDen_BossBet());
        seriesBuildings.Add(typeof(ThiefDen_lvl0));
        seriesBuildings.Add(typeof(ThiefDen_lvl2));
        seriesBuildings.Add(typeof(ThiefDen_lvl3));
    }
    #endregion

    protected override void CreateBuildingPanel() {
        buildingPanel = BuildingBasePanel.CreateNew(this);
    }

    public override void Upgrade() {
        base.Upgrade();
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(ThiefDen_lvl2)));
    }
}

public class ThiefDen_lvl2 : BuildingBase {

    #region Constructor

    public ThiefDen_lvl2() : base(KingdomManager.interfaceManager.KingdomPanel) {
        canUpgrade = true;
        upgradeCost = 2000;

        name = "ThiefDen02";

        buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("ThiefDen_Name02"));
        parentPanel.AddChild(buildingButton);
        buildingButton.transform.localPosition = new Vector3(12f, 15.5f, -1f);
        buildingButton.ToolTip = TextManager.getTextManager().GetText("ThiefDen_ToolTip02");
        buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this });

        classTypes.Add(typeof(ClassThief));
        classTypes.Add(typeof(ClassRogue));
        possibleClassTypes.Add(typeof(ClassThief));
        possibleClassTypes.Add(typeof(ClassRogue));
        possibleClassTypes.Add(typeof(ClassAssassin));
        upgradeSlots.Add(new ClassSlot_Base(typeof(ClassAssassin)));
        upgradeSlots.Add(new ThiefDen_Smugglers());
        upgradeSlots.Add(new ThiefDen_Bear());
        enemyTypes.Add(typeof(Gorgon));
        bossTypes.Add(typeof(GorgonBoss));
        seriesBuildings.Add(typeof(ThiefDen_lvl0));
        seriesBuildings.Add(typeof(ThiefDen_lvl1));
        seriesBuildings.Add(typeof(ThiefDen_lvl3));
    }
    #endregion

    protected override void CreateBuildingPanel() {
        buildingPanel = BuildingBasePanel.CreateNew(this);
    }

    public override void Upgrade() {
        base.Upgrade();
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(ThiefDen_lvl3)));
    }

    protected override void SetupSlots() {
        base.SetupSlots();
        // After the base slots, a plain BuildingSlot and an EmptySlot are added, and Market and
        // BossBet are registered as slot types.
        slots.Add(new BuildingSlot());
        slots.Add(new EmptySlot());
        slotTypes.Add(typeof(ThiefDen_Market));
        slotTypes.Add(typeof(ThiefDen_BossBet));

        // The accolade event is queued from slot setup, so each call to SetupSlots queues one
        // more.
        EventManager.AddEvent(new AccoladeAvailableEvent(new PuristAccolade()));
    }
}
