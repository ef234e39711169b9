/*
 * Bazaar slot priced at 44 that, during pickup generation, moves the quest items already in the
 * shop's item types to the front of that list.
 */
using System;
using System.Collections.Generic;

public class Bazaar_QuestItems : OccupiedSlot
{
    public Bazaar_QuestItems()
    {
        listText = TextManager.getTextManager().GetText("Bazaar_PrepName_QuestItems");
        toolTip = TextManager.getTextManager().GetText("Bazaar_PrepDesc_QuestItems");
        cost = 44;
    }

    public override int GetSpriteNumber()
    {
        return 21509;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder)
    {
        List<Type> pulledQis = new List<Type>();

        // QuestItemPool order sets the new front order: shop [A, Q2, B, Q1] with pool [Q1, Q2]
        // becomes [Q1, Q2, A, B]. Pool items that are not in the shop are not added.
        foreach (Type item in InfoCarrier.GetInfoCarrier().QuestItemPool)
        {
            if (InfoCarrier.GetInfoCarrier().ShopItemTypes.Contains(item))
            {
                InfoCarrier.GetInfoCarrier().ShopItemTypes.Remove(item);

                pulledQis.Add(item);
            }
        }

        InfoCarrier.GetInfoCarrier().ShopItemTypes.InsertRange(0, pulledQis);

        pulledQis.Clear();
    }
}
