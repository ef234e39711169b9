/// <summary>
/// A physical, lockerable item that raises maximum health by 10 while held.
/// </summary>
public class HealthPendantItem : InventoryItem
{
    public HealthPendantItem()
        : base(15, 35, TextManager.getTextManager().GetText("InvItemName_HealthPendant"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_HealthPendant");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_HealthPendant");
        SetAllSpriteNumbers(9216);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // Current health is not raised along with the maximum.
        _player.HealthMax = _player.HealthMax + 10;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.HealthMax = _player.HealthMax - 10;
        // Health is clamped to the lowered maximum: at 45 of 50, removal leaves 40 of 40, while at
        // 30 of 50 it stays 30.
        if (_player.Health > _player.HealthMax)
        {
            _player.Health = _player.HealthMax;
        }
        base.RemovedFromInventory(_player);
    }
}
