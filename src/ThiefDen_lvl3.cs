/*
 * Sets up the top tier of a building series that cannot be upgraded further. Its button on the
 * kingdom panel opens the shared building panel, and the constructor fills the class, glyph, enemy
 * and boss lists and links the three lower tiers. SetupSlots adds two BuildingSlots and two
 * EmptySlots after the base slots and registers four slot types.
 */
using UnityEngine;

public class ThiefDen_lvl3 : BuildingBase
{
    public ThiefDen_lvl3()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = false;
        name = "ThiefDen03";
        string tex = "textures/Buildings/AdventurersGuild_lvl2";

        // Clicking the localized button raises UIShowBuildingPanelEvent with this building as its
        // argument.
        buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("ThiefDen_Name03"));
        parentPanel.AddChild(buildingButton);
        buildingButton.transform.localPosition = new Vector3(12f, 15.5f, -1f);
        buildingButton.ToolTip = TextManager.getTextManager().GetText("ThiefDen_ToolTip03");
        buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this });

        //Overlays
        classTypes.Add(typeof(ClassThief));
        classTypes.Add(typeof(ClassRogue));
        classTypes.Add(typeof(ClassAssassin));

        possibleClassTypes.Add(typeof(ClassThief));
        possibleClassTypes.Add(typeof(ClassRogue));
        possibleClassTypes.Add(typeof(ClassAssassin));

        glyphTypes.Add(typeof(PoisonGlyph));

        enemyTypes.Add(typeof(Gorgon));
        enemyTypes.Add(typeof(Bandit));

        bossTypes.Add(typeof(GorgonBoss));
        bossTypes.Add(typeof(BanditBoss));

        // The series list holds the other tiers, not this one.
        seriesBuildings.Add(typeof(ThiefDen_lvl0));
        seriesBuildings.Add(typeof(ThiefDen_lvl1));
        seriesBuildings.Add(typeof(ThiefDen_lvl2));
    }

    protected override void CreateBuildingPanel()
    {
        buildingPanel = BuildingBasePanel.CreateNew(this);
    }

    protected override void SetupSlots()
    {
        base.SetupSlots();
        // Two BuildingSlot entries are followed by two EmptySlot placeholders, appended after
        // whatever base.SetupSlots added.
        slots.Add(new BuildingSlot());
        slots.Add(new BuildingSlot());
        slots.Add(new EmptySlot());
        slots.Add(new EmptySlot());

        slotTypes.Add(typeof(ThiefDen_Market));
        slotTypes.Add(typeof(ThiefDen_BossBet));
        slotTypes.Add(typeof(ThiefDen_Smugglers));
        slotTypes.Add(typeof(ThiefDen_Bear));
    }
}
