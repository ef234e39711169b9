/// <summary>
/// Wizard class. SetupStats gives six combat slots, lowers BonusDamagePercentage by 25, sets
/// ManaCostModifier to -1 and adds three class effects by type. The starting FireballGlyph has its
/// Value set to 0. It is handed to the EventManager as an InventoryAddItemEvent instead of being
/// added directly with AddFreeItem. SetupHandlers registers ClassWizardHandler.
/// </summary>
public class ClassWizard : PlayerClass
{
    public ClassWizard() : base(TextManager.getTextManager().GetText("ClassName_Wizard"), 
        TextManager.getTextManager().GetText("ClassDesc_Wizard"), 
        TextManager.getTextManager().GetText("ClassDesc2_Wizard"), "textures/HeroBase", 2)
    {
        portraitName = "Wizard";
        buildingName = "WizardsTower01";
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));

        _player.BonusDamagePercentage -= 25;
        _player.ManaCostModifier = -1;

        InventoryItem firstFireball = new FireballGlyph();
        firstFireball.Value = 0;
        EventManager.AddEvent(new InventoryAddItemEvent(_player, firstFireball));

        _player.Effects.AddEffect(typeof(WizardMagicSenseEffect));
        _player.Effects.AddEffect(typeof(WizardMagicAffinityEffect));
        _player.Effects.AddEffect(typeof(WizardMagicAttunementEffect));
    }


    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new ClassWizardHandler());
    }
}
