/*
 * Bazaar slot priced at 40 that, during pickup generation, picks a random tier-1 item type, builds
 * it, passes it to a ShopFreeItemHandler and removes that type from the shop's item types.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

public class Bazaar_FreeTier1 : OccupiedSlot
{
    public Bazaar_FreeTier1()
    {
        listText = TextManager.getTextManager().GetText("Bazaar_PrepName_FreeTier1");
        toolTip = TextManager.getTextManager().GetText("Bazaar_PrepDesc_FreeTier1");
        cost = 40;
    }

    public override int GetSpriteNumber()
    {
        return 3072;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder)
    {
        List<Type> l = new List<Type>();
        l.AddRange(InfoCarrier.GetInfoCarrier().itemTier1);

        // itemTier1 must not be empty: Random.Range(0, 0) returns 0, and indexing an empty list
        // throws.
        Type t = l[UnityEngine.Random.Range(0, l.Count)];

        // The chosen type needs a public parameterless constructor, or GetConstructor returns
        // null.
        ConstructorInfo conInfo = t.GetConstructor(Type.EmptyTypes);
        InventoryItem item = (InventoryItem)conInfo.Invoke(new object[] { });

        EventManager.AddHandler(new ShopFreeItemHandler(item));

        InfoCarrier.GetInfoCarrier().ShopItemTypes.Remove(t);
    }
}
