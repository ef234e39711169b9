/// <summary>
/// A physical, lockerable item with value 15 and conversion value 35 that raises base damage by 4
/// while held.
/// </summary>
public class FineSwordItem : InventoryItem
{
    public FineSwordItem()
        : base(15, 35, TextManager.getTextManager().GetText("InvItemName_FineSword"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_FineSword");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_FineSword");
        hueShift = 0.5f;
        SetAllSpriteNumbers(9218);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // RemovedFromInventory undoes the flat +4 exactly, so change both together; for example,
        // base damage 3 becomes 7 and returns to 3.
        _player.BaseDamage = _player.BaseDamage + 4;
        base.AddedToInventory(_player);
    }


    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.BaseDamage = _player.BaseDamage - 4;
        base.RemovedFromInventory(_player);
    }
}
