/// <summary>
/// A worn, lockerable item that puts MagicDamageEffect on the player's effects while held and takes
/// it off on removal.
/// </summary>
public class FlamingSwordItem : InventoryItem
{
    public FlamingSwordItem()
        : base(27, 25, TextManager.getTextManager().GetText("InvItemName_FlameSword"), "textures/Bang", InventoryItemType.Worn)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_FlameSword");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_FlameSword");
        hueShift = 0.25f;
        SetAllSpriteNumbers(19460);
        // Listing the effect in the item's AddedEffects is separate from adding it to the player's
        // Effects in AddedToInventory.
        AddedEffects.AddEffect(typeof(MagicDamageEffect));
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        _player.Effects.AddEffect(typeof(MagicDamageEffect));
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        _player.Effects.RemoveEffect(typeof(MagicDamageEffect));
        base.RemovedFromInventory(_player);
    }
}
