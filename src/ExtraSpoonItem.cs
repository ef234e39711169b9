/// <summary>
/// A physical, lockerable item, with value and conversion value both 1, that adds one point of base
/// damage while held.
/// </summary>
public class ExtraSpoonItem : InventoryItem
{
    public ExtraSpoonItem()
        : base(1, 1, TextManager.getTextManager().GetText("InvItemName_Spoon"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_Spoon");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_Spoon");
        SetAllSpriteNumbers(9223);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        _player.BaseDamage = _player.BaseDamage + 1;
        base.AddedToInventory(_player);
    }


    public override void RemovedFromInventory(PlayerObject _player)
    {
        // This subtracts the same point added on entry, so base damage stays correct in whatever
        // order items come and go.
        _player.BaseDamage = _player.BaseDamage - 1;
        base.RemovedFromInventory(_player);
    }
}
