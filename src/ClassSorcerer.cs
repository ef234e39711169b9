/// <summary>
/// Sorcerer player class, built with localized texts, the number 6 and the HeroWizard texture
/// rather than HeroBase. Its setup adds six combat slots, 5 maximum mana with a refill, and three
/// class effects. One handler is registered.
/// </summary>
public class ClassSorcerer : PlayerClass
{
	public ClassSorcerer()
		:base(TextManager.getTextManager().GetText("ClassName_Sorcerer"),TextManager.getTextManager().GetText("ClassDesc_Sorcerer"), TextManager.getTextManager().GetText("ClassDesc2_Sorcerer"), "textures/HeroWizard", 6)
	{
        portraitName = "Sorcerer";
		buildingName = "WizardsTower02";
    }
	
	public override void SetupStats(PlayerObject _player)
	{
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));

		// Mana is topped up to the new maximum right after the raise. For example, a maximum of 10
		// becomes 15 and mana becomes 15.
		_player.ManaMax += 5;
		_player.Mana = _player.ManaMax;

        _player.Effects.AddEffect(typeof(SorcererEssenseTransitEffect));
        _player.Effects.AddEffect(typeof(SorcererArcaneKnowledgeEffect));
        _player.Effects.AddEffect(typeof(SorcererManaShieldEffect));
	}
	
	public override void SetupHandlers(PlayerObject _player)
	{
        EventManager.AddHandler(new ClassSorcererHandler());
    }
}
