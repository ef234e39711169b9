/// <summary>
/// A worn, lockerable and stackable item that gives 8 points each of physical and magic resistance
/// while held. Gaining it also queues a DesertDragonLockCurseEvent, which removal does not undo.
/// </summary>
public class DragonSoulItem : InventoryItem
{
    public DragonSoulItem()
        : base(23, 50, TextManager.getTextManager().GetText("InvItemName_DragonSoul"), "textures/Bang", InventoryItemType.Worn)
    {
        itemType |= InventoryItemType.Lockerable;
        // Stackable is OR-ed onto the Worn and Lockerable flags, so all three bits end up set.
        itemType |= InventoryItemType.Stackable;
        description = TextManager.getTextManager().GetText("InvItemDescription_DragonSoul");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_DragonSoul");
        hueShift = 0.75f;
        SetAllSpriteNumbers(9219);
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        PhysicalResistEffect phy = new PhysicalResistEffect(_player.Effects, 8f, GameManager.player.MaxResistance);
        _player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), phy);
        MagicResistEffect mag = new MagicResistEffect(_player.Effects, 8f, GameManager.player.MaxResistance);
        _player.Effects.AddEffectInstance(typeof(MagicResistEffect), mag);
        // The curse event is queued after both resistance effects are added and before the base
        // AddedToInventory runs.
        EventManager.AddEvent(new DesertDragonLockCurseEvent());
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        // Fresh 8-point instances stand for the ones added earlier, so keep these numbers in step
        // with AddedToInventory.
        PhysicalResistEffect phy = new PhysicalResistEffect(_player.Effects, 8f, GameManager.player.MaxResistance);
        _player.Effects.RemoveEffectInstance(typeof(PhysicalResistEffect), phy);
        MagicResistEffect mag = new MagicResistEffect(_player.Effects, 8f, GameManager.player.MaxResistance);
        _player.Effects.RemoveEffectInstance(typeof(MagicResistEffect), mag);
        base.RemovedFromInventory(_player);
    }
}
