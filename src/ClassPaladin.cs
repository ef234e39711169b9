/// <summary>
/// Paladin player class, built with localized texts, the HeroBase texture and the number 11. The
/// constructor also fills a static boon that only carries a "cannot convert" description. Setup
/// adds six combat slots, a free HealGlyph, 25 physical resistance and three class effects. One
/// handler is registered.
/// </summary>
public class ClassPaladin : PlayerClass
{
    /// <summary>
    /// This field is static and shared by all instances. Each ClassPaladin constructor rewrites its
    /// fields, so the last instance built sets its contents.
    /// </summary>
    public static BoonInfo paladinNonConversionBoon;

	public ClassPaladin()
		:base(TextManager.getTextManager().GetText("ClassName_Paladin"),TextManager.getTextManager().GetText("ClassDesc_Paladin"), TextManager.getTextManager().GetText("ClassDesc2_Paladin"), "textures/HeroBase", 11)
	{
        portraitName = "Paladin";
		buildingName = "Church03";

        // The boon gets zero cost, an empty name, a fresh BoonEffectManager with nothing added
        // here, and used set to false. Only the description comes from the text manager.
        paladinNonConversionBoon.cost = 0;
        paladinNonConversionBoon.displayEffects = new BoonEffectManager();
        paladinNonConversionBoon.name = string.Empty;
        paladinNonConversionBoon.description = TextManager.getTextManager().GetText("God_Cannot_Convert_Desc");
        paladinNonConversionBoon.used = false;
	}
	
	public override void SetupStats(PlayerObject _player)
	{
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));

        _player.Inventory.AddFreeItem(new HealGlyph());

        // The maximum is read from GameManager.player rather than _player, as in the monk and
        // berserker setup.
        _player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_player.Effects, 25, GameManager.player.MaxResistance));
        _player.Effects.AddEffect(typeof(PaladinHolyWorkEffect));
        _player.Effects.AddEffect(typeof(PaladinHolyHandsEffect));
        _player.Effects.AddEffect(typeof(PaladinHolyShieldEffect));
	}
	
	public override void SetupHandlers(PlayerObject _player)
	{
        EventManager.AddHandler(new ClassPaladinHandler());
    }
}
