/*
 * Bazaar slot priced at 55 that, during pickup generation, moves the tier-3 item types found in
 * the shop's item types to the front of that list, in itemTier3 order.
 */
using System;
using System.Collections.Generic;

public class Bazaar_Tier3Items : OccupiedSlot
{
    public Bazaar_Tier3Items()
    {
        listText = TextManager.getTextManager().GetText("Bazaar_PrepName_Tier3Items");
        toolTip = TextManager.getTextManager().GetText("Bazaar_PrepDesc_Tier3Items");
        cost = 55;
    }

    public override int GetSpriteNumber()
    {
        return 3074;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder)
    {
        List<Type> nonUniquePool = new List<Type>();

        // Tier-3 types that are not in the shop are not added; for example, shop [A, T1, B] with
        // itemTier3 [T1, T2] becomes [T1, A, B].
        foreach (Type item in InfoCarrier.GetInfoCarrier().itemTier3)
        {
            if (InfoCarrier.GetInfoCarrier().ShopItemTypes.Contains(item))
            {
                InfoCarrier.GetInfoCarrier().ShopItemTypes.Remove(item);

                nonUniquePool.Add(item);
            }
        }

        InfoCarrier.GetInfoCarrier().ShopItemTypes.InsertRange(0, nonUniquePool);

        nonUniquePool.Clear();
    }
}
