/// <summary>
/// Tutorial class: it shows the Guard portrait, hides the codex, and starts with six combat slots
/// and no items or effects.
/// </summary>
public class ClassTutorialFighter : PlayerClass {
    public ClassTutorialFighter(): base(TextManager.getTextManager().GetText("ClassName_TutorialFighter"), TextManager.getTextManager().GetText("ClassDesc_TutorialFighter"), TextManager.getTextManager().GetText("ClassDesc2_TutorialFighter"), "textures/HeroBase", 0) {
        // No buildingName is assigned here, so this class keeps whatever PlayerClass gives it.
        portraitName = "Guard";
        spriteNumber = 22536;
        // Turns off the codex for this class.
        showCodex = false;
    }
    
    public override void SetupStats(PlayerObject _player) {
        // Only slots are added here: no items, effects, regen or damage values are changed.
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
    }

    public override void SetupHandlers(PlayerObject _player) {
        // The tutorial handler is the only addition this class makes to event handling.
        EventManager.AddHandler(new ClassTutorialFighterHandler());
    }
}
