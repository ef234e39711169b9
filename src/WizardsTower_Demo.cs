/*
 * Sets up a standalone building that reuses the final wizard tower's name and text keys but has no
 * series links and no upgrade. It overlays only Wizard and Sorcerer, adds BloodPowerGlyph with
 * Goat and Golem enemies and bosses, and fills three item slots directly after the base slots.
 */
using UnityEngine;

public class WizardsTower_Demo : BuildingBase
{
    public WizardsTower_Demo()
        : base(KingdomManager.interfaceManager.KingdomPanel)
    {
        canUpgrade = false;
        // Shares the internal name and localized texts with WizardsTower_lvl3.
        name = "WizardsTower03";
        string tex = "textures/Buildings/AdventurersGuild_lvl2";

        buildingButton = TextButton.CreateNew(7f, 1f, TextManager.getTextManager().GetText("WizardsTower_Name03"));
        parentPanel.AddChild(buildingButton);
        // Placed at x 1, where the tiered tower buttons sit at x 12.
        buildingButton.transform.localPosition = new Vector3(1f, 12.5f, -1f);
        buildingButton.ToolTip = TextManager.getTextManager().GetText("WizardsTower_ToolTip03");
        buildingButton.AddEvent(MouseEventType.mouseClick, typeof(UIShowBuildingPanelEvent), new object[] { this });

        //class overlays
        classTypes.Add(typeof(ClassWizard));
        classTypes.Add(typeof(ClassSorcerer));

        // Bloodmage is not listed, unlike the final tiered tower.
        possibleClassTypes.Add(typeof(ClassWizard));
        possibleClassTypes.Add(typeof(ClassSorcerer));

        glyphTypes.Add(typeof(BloodPowerGlyph));

        enemyTypes.Add(typeof(Goat));
        enemyTypes.Add(typeof(Golem));

        bossTypes.Add(typeof(GoatBoss));
        bossTypes.Add(typeof(GolemBoss));
    }
    protected override void SetupSlots()
    {
        base.SetupSlots();
        // Item instances go straight into slots, without the BuildingSlot placeholders and
        // slotTypes that the tiered towers use.
        slots.Add(new GlyphMagnet_Fireball());
        slots.Add(new PickupSwap_AttackForMana());
        slots.Add(new PickupSwap_ManaForHealth());
    }

    protected override void CreateBuildingPanel()
    {
        buildingPanel = BuildingBasePanel.CreateNew(this);
    }
}
