/*
 * A worthless item with conversion value -1 and a random sprite.
 */
using UnityEngine;
using System;

public class RubbishItem : InventoryItem
{
    private bool enchanted;

    public RubbishItem()
        : base(0, -1, TextManager.getTextManager().GetText("InvItemName_Rubbish"), "textures/Bang", InventoryItemType.Other)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_Rubbish");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_Rubbish");
        // The low bits of 0x2400 are zero, so the OR adds 0 to 11 and picks one of twelve
        // consecutive sprite numbers.
        SetAllSpriteNumbers(0x2400 | UnityEngine.Random.RandomRange(0, 0xC));
    }
}
