/// <summary>
/// Monk player class, built with localized texts, the HeroBase texture and the number 7. Its setup
/// adds six combat slots and fixes several combat stats. It adds 50 physical resistance and three
/// class effects, then registers one handler.
/// </summary>
public class ClassMonk : PlayerClass
{
	public ClassMonk()
		:base(TextManager.getTextManager().GetText("ClassName_Monk"),TextManager.getTextManager().GetText("ClassDesc_Monk"), TextManager.getTextManager().GetText("ClassDesc2_Monk"), "textures/HeroBase", 7)
	{
        portraitName = "Monk";
		buildingName = "Church02";
    }
	
	public override void SetupStats(PlayerObject _player)
	{
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));

        // This is set before the resist effect below is built, because that effect reads
        // MaxResistance. When _player is GameManager.player, the effect receives 75.
        _player.MaxResistance = 75;
        // Bonus damage is adjusted relative to its current value.
        _player.BonusDamagePercentage -= 20;
        // Base damage and health regen are plain assignments, so they become 3 and 2 whatever they
        // were before.
        _player.BaseDamage = 3;
        _player.HealthRegen = 2;

        _player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_player.Effects, 50, GameManager.player.MaxResistance));
        _player.Effects.AddEffect(typeof(MonkHandToHandEffect));
        _player.Effects.AddEffect(typeof(MonkDisciplineEffect));
        _player.Effects.AddEffect(typeof(MonkDiamondBodyEffect));
	}
	
	public override void SetupHandlers(PlayerObject _player)
	{
        EventManager.AddHandler(new ClassMonkHandler());
    }
}
