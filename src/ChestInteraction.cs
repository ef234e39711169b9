/*
 * A chest pickup identified by an index. pickupEventType is UIAddChestPanel, ToString reports the
 * index, and CreateInfoPanel builds a ChestInfoPanel bound to this chest.
 */
using System;

public class ChestInteraction : PickupBase
{
    public String itemName;
    public int index;
    public ChestInteraction(int _index)
        : base()
    {
        spriteName = "textures/Shop";
        spriteNumber = 3076;
        pickupEventType = typeof(UIAddChestPanel);
        index = _index;
        depthPriority = 30;
        Setup();
    }


    public override string ToString()
    {
        return "Chest index : " + index;
    }

    public InfoPanelBase CreateInfoPanel()
    {
        ChestInfoPanel info = ChestInfoPanel.CreateNew(this);
        return info;
    }
}
