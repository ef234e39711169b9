/// <summary>
/// Tinker starts with six combat slots, three class effects and five free seals, and registers its
/// own event handler.
/// </summary>
public class ClassTinker : PlayerClass
{
    /// <summary>
    /// The class name and both descriptions are looked up by text key. The texture path and number
    /// go to PlayerClass unchanged.
    /// </summary>
    public ClassTinker() : base(TextManager.getTextManager().GetText("ClassName_Tinker"), TextManager.getTextManager().GetText("ClassDesc_Tinker"),
        TextManager.getTextManager().GetText("ClassDesc2_Tinker"), "textures/HeroBase", 13)
    {
        portraitName = "Tinker";
        buildingName = "ExplorerGuild";
    }

    public override void SetupStats(PlayerObject _player)
    {
        // Six combat slots are added, each a new InventorySlot bound to this player's inventory.
        // Adding or removing a line changes the starting count.
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));

        // These effects are passed only by type, unlike the AddEffectInstance route, which takes
        // an instance built by the caller.
        _player.Effects.AddEffect(typeof(TinkerMerchantEffect));
        _player.Effects.AddEffect(typeof(TinkerNegotiatorEffect));
        _player.Effects.AddEffect(typeof(TinkerMacguyverEffect));

        //Start with some useful seals.
        _player.Inventory.AddFreeItem(new CompressionSealItem());
        // Five seals in all: two compression, two transmutation and one translocation, each a
        // separate item object.
        _player.Inventory.AddFreeItem(new CompressionSealItem());
        _player.Inventory.AddFreeItem(new TransmutationSealItem());
        _player.Inventory.AddFreeItem(new TransmutationSealItem());
        _player.Inventory.AddFreeItem(new TranslocationSealItem());
    }
    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new ClassTinkerHandler());
    }
}
