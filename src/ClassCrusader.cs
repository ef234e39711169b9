/// <summary>
/// Crusader player class, built with localized texts, the HeroBase texture and the number 14. Its
/// setup adds six combat slots, three class effects and three player immunity effects, then
/// registers one class handler.
/// </summary>
public class ClassCrusader : PlayerClass
{
	public ClassCrusader()
		:base(TextManager.getTextManager().GetText("ClassName_Crusader"),TextManager.getTextManager().GetText("ClassDesc_Crusader"), TextManager.getTextManager().GetText("ClassDesc2_Crusader"), "textures/HeroBase", 14)
	{
        portraitName = "Crusader";
		buildingName = "ExplorerGuild";
    }
	
	public override void SetupStats(PlayerObject _player)
	{
        // Six combat slots, as in each other player class here.
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));

        _player.Effects.AddEffect(typeof(CrusaderScarsEffect));
        _player.Effects.AddEffect(typeof(CrusaderMomentumEffect));
        _player.Effects.AddEffect(typeof(CrusaderMartyrEffect));

        // The three immunity effects, named for poison, mana burn and curse, are added by type
        // after the class effects. There are no stat changes, and CalcSpecificDamageBonus is not
        // overridden.
        _player.Effects.AddEffect(typeof(ImmunePoisonEffect_player));
        _player.Effects.AddEffect(typeof(ImmuneManaBurnEffect_player));
        _player.Effects.AddEffect(typeof(ImmuneCurseEffect_player));
	}
	
	public override void SetupHandlers(PlayerObject _player)
	{
        EventManager.AddHandler(new ClassCrusaderHandler());
    }
}
