/// <summary>
/// Vampire class. The constructor appends the race text, formatted with 120, to the class
/// description and sets its own portrait, building and sprite number. SetupStats gives six combat
/// slots, sets health regen to 1.0 and mana regen to 1, and adds eight effects. Six of them go in
/// by type, while SanguineEffect and PlayerLifeStealEffect are built here with 0.1 and 1 and handed
/// over through AddEffectInstance, so those values can be passed. SetupHandlers is empty, so this
/// class registers no event handler of its own.
/// </summary>
public class ClassVampire : PlayerClass
{
    public ClassVampire() : base(TextManager.getTextManager().GetText("ClassName_Vampire"), TextManager.getTextManager().GetText("ClassDesc_Vampire"), 
        TextManager.getTextManager().GetText("ClassDesc2_Vampire"), "textures/HeroBase", 12)
    {
        portraitName = "Vampire";
        buildingName = "Alchemist02";

        this.description += "\n\n" + string.Format(TextManager.getTextManager().GetText("RaceDesc_Vampire"), 120);

        spriteNumber = 22541;
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));

        _player.HealthRegen = 1.0f;
        _player.ManaRegen = 1;

        _player.Effects.AddEffect(typeof(VampireUndeadEffect));
        _player.Effects.AddEffect(typeof(VampireDamnedEffect));
        _player.Effects.AddEffect(typeof(VampireThirstEffect));
        _player.Effects.AddEffect(typeof(PlayerUndeadEffect));
        _player.Effects.AddEffectInstance(typeof(SanguineEffect), new SanguineEffect(_player.Effects, 0.1f));
        _player.Effects.AddEffectInstance(typeof(PlayerLifeStealEffect), new PlayerLifeStealEffect(_player.Effects, 1));
        _player.Effects.AddEffect(typeof(ImmuneManaBurnEffect_player));
        _player.Effects.AddEffect(typeof(ImmunePoisonEffect_player));
    }

    public override void SetupHandlers(PlayerObject _player){}
}
