/*
 * The exit for a boss level. It is built on the level passed to the base constructor, so
 * SetupGraphic can reach that level's tileset. It opens UIAddDungeonBossExitPanel and builds a
 * DungeonExitPanel for its info view.
 */
using UnityEngine;

public class DungeonBossExitInteraction : PickupBase
{
    public DungeonBossExitInteraction(GridLevel _parentLevel)
        : base(_parentLevel)
    {
        spriteName = "textures/Wall_industrial";
        spriteNumber = 3083;
        pickupEventType = typeof(UIAddDungeonBossExitPanel);
        depthPriority = 29;
        Setup();
    }

    public override string ToString()
    {
        return "Dungeon exit";
    }

    protected override void SetupGraphic()
    {
        // The tileset's StairsUp custom tile replaces the default sprite. base.SetupGraphic runs
        // only when the tileset gives no such tile.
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
