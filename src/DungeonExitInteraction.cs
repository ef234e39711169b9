/*
 * Same shape as the boss exit, but it opens UIAddDungeonExitPanel, names a different fallback
 * texture and uses depth priority 30 instead of 29.
 */
using UnityEngine;

public class DungeonExitInteraction : PickupBase
{
    public DungeonExitInteraction(GridLevel _parentLevel)
        : base(_parentLevel)
    {
        spriteName = "textures/Wall_library";
        spriteNumber = 3083;
        pickupEventType = typeof(UIAddDungeonExitPanel);
        depthPriority = 30;
        Setup();
    }

    public override string ToString()
    {
        return "Dungeon exit";
    }

    protected override void SetupGraphic()
    {
        // Uses the tileset's StairsUp tile and falls back to base.SetupGraphic when GetCustomTile
        // gives null, so parentLevel and its Tileset must be set by then.
        graphic = parentLevel.Tileset.GetCustomTile(CustomTileGraphic.StairsUp);
        if (graphic == null)
        {
            base.SetupGraphic();
        }
    }

    public InfoPanelBase CreateInfoPanel()
    {
        DungeonExitPanel info = DungeonExitPanel.CreateNew(this);
        return info;
    }
}
