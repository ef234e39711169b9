/*
 * While held, the sword adds 2 base damage and 1 maximum mana. Removal takes both away and lowers
 * current mana to the new maximum when needed.
 */
using UnityEngine;

public class CursedSwordItem : InventoryItem
{
    public CursedSwordItem()
        : base(25, 35, TextManager.getTextManager().GetText("InvItemName_CursedSword"), "textures/Bang", InventoryItemType.Physical)
	{
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_CursedSword");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_CursedSword");

        SetAllSpriteNumbers(9218);
	}

    public override void AddedToInventory(PlayerObject _player)
    {
        _player.BaseDamage += 2;
        _player.ManaMax += 1;

        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // The amounts subtracted here match the ones added at pickup.
        _player.BaseDamage -= 2;
        _player.ManaMax -= 1;

        // Example: Mana 4 with ManaMax 4 becomes ManaMax 3 and Mana 3, while Mana 2 is left
        // unchanged.
        if( _player.Mana > _player.ManaMax )
            _player.Mana = _player.ManaMax;

        base.RemovedFromInventory(_player);
    }
}
