/*
 * Bazaar slot priced at 5 that, during pickup generation, removes the tier-2 and tier-3 item types
 * from the shop's item types, leaving tier-1 and any other types in place.
 */
using System;

public class Bazaar_OnlyTier1 : OccupiedSlot
{
    public Bazaar_OnlyTier1()
    {
        listText = TextManager.getTextManager().GetText("Bazaar_PrepName_OnlyTier1");
        toolTip = TextManager.getTextManager().GetText("Bazaar_PrepDesc_OnlyTier1");
        cost = 5;
    }

    public override int GetSpriteNumber()
    {
        return 9223;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder)
    {
        foreach (Type t in InfoCarrier.GetInfoCarrier().itemTier2)
        {
            InfoCarrier.GetInfoCarrier().ShopItemTypes.Remove(t);
        }

        foreach (Type t in InfoCarrier.GetInfoCarrier().itemTier3)
        {
            InfoCarrier.GetInfoCarrier().ShopItemTypes.Remove(t);
        }
    }
}
