/// <summary>
/// A worn, lockerable item that gives 15 points of magic resistance and 3 extra maximum mana while
/// held.
/// </summary>
public class ElvenBootsItem : InventoryItem
{
    public ElvenBootsItem()
        : base(35, 50, TextManager.getTextManager().GetText("InvItemName_ElvenBoots"), "textures/Bang", InventoryItemType.Worn)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_ElvenBoots");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_ElvenBoots");
        SetAllSpriteNumbers(9231);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // This item reads MaxResistance from _player.
        MagicResistEffect mag = new MagicResistEffect(_player.Effects, 15f, _player.MaxResistance);
        _player.Effects.AddEffectInstance(typeof(MagicResistEffect), mag);
        _player.ManaMax = _player.ManaMax + 3;
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // A fresh 15-point instance stands for the one added in AddedToInventory.
        MagicResistEffect mag = new MagicResistEffect(_player.Effects, 15f, _player.MaxResistance);
        _player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), mag);
        // Lowering ManaMax can leave Mana above it, so Mana is clamped: with 10 of 10 mana,
        // removal leaves ManaMax at 7 and Mana at 7.
        _player.ManaMax = _player.ManaMax - 3;
        if (_player.Mana > _player.ManaMax)
        {
            _player.Mana = _player.ManaMax;
        }
        base.RemovedFromInventory(_player);
    }
}
