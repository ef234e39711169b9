/// <summary>
/// Bloodmage player class, built with localized texts, the HeroBase texture and the number 10. Its
/// setup gives six combat slots, a free BloodPowerGlyph, three class effects and a sanguine effect.
/// Two event handlers are registered, and the base damage bonus calculation is not overridden.
/// </summary>
public class ClassBloodmage : PlayerClass
{
	public ClassBloodmage()
		:base(TextManager.getTextManager().GetText("ClassName_Bloodmage"),TextManager.getTextManager().GetText("ClassDesc_Bloodmage"), TextManager.getTextManager().GetText("ClassDesc2_Bloodmage"), "textures/HeroBase", 10)
	{
        portraitName = "Bloodmage";
		buildingName = "WizardsTower03";
    }
	
	public override void SetupStats(PlayerObject _player)
	{
        // These are six combat-type slots, the same count as each other player class here.
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));

        _player.Inventory.AddFreeItem(new BloodPowerGlyph());

        _player.Effects.AddEffect(typeof(BloodMagePowerHungryEffect));
        _player.Effects.AddEffect(typeof(BloodMageSanguineEffect));
        _player.Effects.AddEffect(typeof(BloodMageInsaneEffect));

        // The effect is added as a ready-made instance so it can carry the 0.2 argument. The
        // AddEffect calls above pass only a type.
        _player.Effects.AddEffectInstance(typeof(SanguineEffect), new SanguineEffect(_player.Effects, 0.2f));
	}
	
	public override void SetupHandlers(PlayerObject _player)
	{
        EventManager.AddHandler(new ClassBloodmageHandler());
        EventManager.AddHandler(new BloodmageManaPotionHandler());
    }
}
