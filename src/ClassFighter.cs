/// <summary>
/// Fighter player class, built with localized texts, the HeroBase texture and the number 0. Its
/// setup adds six combat slots, three class effects and a learning effect, and sets the experience
/// needed for the next level. Two handlers are registered.
/// </summary>
public class ClassFighter : PlayerClass
{
	public ClassFighter()
		:base(TextManager.getTextManager().GetText("ClassName_Fighter"), TextManager.getTextManager().GetText("ClassDesc_Fighter"), TextManager.getTextManager().GetText("ClassDesc2_Fighter"), "textures/HeroBase", 0)
	{
        portraitName = "Fighter";
		buildingName = "AdventurersGuild01";
    }
	
	public override void SetupStats(PlayerObject _player)
	{
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));

        _player.Effects.AddEffect(typeof(FighterInstinctsEffect));
        _player.Effects.AddEffect(typeof(FighterVeteranEffect));
        _player.Effects.AddEffect(typeof(FighterPitDogEffect));

        // This effect is added by type alongside the three class effects, and no other class here
        // adds it.
        _player.Effects.AddEffect(typeof(LearningEffect));

        // Sets the experience needed for the next level directly to 4, replacing whatever the
        // player object held.
        _player.ExpNextLevel = 4;
	}
	
	public override void SetupHandlers(PlayerObject _player)
	{
        EventManager.AddHandler(new ClassFighterHandler());
        // This death protection handler is registered only by this class among those here.
        EventManager.AddHandler(new PlayerDeathProtectionHandler());
    }
}
