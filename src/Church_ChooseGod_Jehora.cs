/*
 * God slot priced at 10 whose CheckToggle needs GodJehoraJeheyu among the kingdom's gods. During
 * pickup generation it places that god's altar near the player through ForceGod. During inventory
 * generation it removes the player's BookOfMemory inventory slot, and it registers no handler.
 */
using System;

public class Church_ChooseGod_Jehora : Church_ChooseGod
{
    public Church_ChooseGod_Jehora()
    {
        listText = TextManager.getTextManager().GetText("Church_PrepName_ChooseGod_Jehora");
        toolTip = TextManager.getTextManager().GetText("Church_PrepDesc_ChooseGod_Jehora");
        cost = 10;
    }

    public override int GetSpriteNumber()
    {
        return 16400;
    }

    public override bool CheckToggle()
    {
        bool toggle = false;

        if (KingdomManager.kingdom.Gods.Contains(typeof(GodJehoraJeheyu)))
        {
            toggle = true;
        }

        return toggle;
    }

    public override void PickupGeneration(DungeonBuilderBase _builder)
    {
        ForceGod(_builder, new GodJehoraJeheyu());
    }

    public override void InventoryGeneration()
    {
        //remove the book
        GameManager.player.Inventory.RemoveSlot(InventoryItemType.BookOfMemory);
    }
}
