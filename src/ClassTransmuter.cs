/// <summary>
/// Transmuter starts with six combat slots, a free reveal glyph and three class effects, and
/// registers its own handler.
/// </summary>
public class ClassTransmuter : PlayerClass
{
    /// <summary>
    /// The name and both descriptions come from text keys. The texture path and number are passed
    /// to PlayerClass as they are.
    /// </summary>
    public ClassTransmuter() : base(TextManager.getTextManager().GetText("ClassName_Transmuter"),
        TextManager.getTextManager().GetText("ClassDesc_Transmuter"), 
        TextManager.getTextManager().GetText("ClassDesc2_Transmuter"), "textures/HeroBase", 12)
    {
        portraitName = "Transmuter";
        buildingName = "ExplorerGuild";
    }

    public override void SetupStats(PlayerObject _player)
    {
        // Six combat slots are added, each bound to this player's inventory.
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));

        // The glyph goes in through AddFreeItem, the same call Tinker uses for its seals, rather
        // than through an InventoryAddItemEvent.
        GlyphItem revealGlyph = new RevealGlyph();
        _player.Inventory.AddFreeItem(revealGlyph);

        _player.Effects.AddEffect(typeof(TransmuterFocusEffect));
        _player.Effects.AddEffect(typeof(TransmuterDungeonLoreEffect));
        _player.Effects.AddEffect(typeof(TransmuterSpiritSwordEffect));
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        // Event handling is set up apart from the stats, through the EventManager.
        EventManager.AddHandler(new ClassTransmuterHandler());
    }
}
