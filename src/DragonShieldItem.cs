/// <summary>
/// A worn, lockerable item that grants 18 points each of physical and magic resistance while held.
/// It adds the effect instances when it enters the inventory and removes them when it leaves.
/// </summary>
public class DragonShieldItem : InventoryItem
{
    public DragonShieldItem()
        : base(23, 100, TextManager.getTextManager().GetText("InvItemName_DragonShield"), "textures/Bang", InventoryItemType.Worn)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_DragonShield");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_DragonShield");
        hueShift = 0.25f;
        SetAllSpriteNumbers(9221);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        // Each effect gets the player's MaxResistance as its third argument, and that value is
        // read from GameManager.player rather than from _player.
        PhysicalResistEffect phy = new PhysicalResistEffect(_player.Effects, 18f, GameManager.player.MaxResistance);
        _player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), phy);
        MagicResistEffect mag = new MagicResistEffect(_player.Effects, 18f, GameManager.player.MaxResistance);
        _player.Effects.AddEffectInstance(typeof(MagicResistEffect), mag);
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Removal builds fresh instances with the same 18-point values instead of keeping the
        // added ones, so these numbers must stay equal to those in AddedToInventory.
        PhysicalResistEffect phy = new PhysicalResistEffect(_player.Effects, 18f, GameManager.player.MaxResistance);
        _player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), phy);
        MagicResistEffect mag = new MagicResistEffect(_player.Effects, 18f, GameManager.player.MaxResistance);
        _player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), mag);
        base.RemovedFromInventory(_player);
    }
}
