/// <summary>
/// Rogue player class, built with localized texts, the HeroBase texture and the number 5. Its setup
/// adds six combat slots and a 20 dodge effect, cuts the health bonus and maximum by 5, and refills
/// health. It raises bonus damage by 40 and adds first strike plus three class effects. One handler
/// is registered.
/// </summary>
public class ClassRogue : PlayerClass
{
	public ClassRogue()
		:base(TextManager.getTextManager().GetText("ClassName_Rogue"),TextManager.getTextManager().GetText("ClassDesc_Rogue"), TextManager.getTextManager().GetText("ClassDesc2_Rogue"), "textures/HeroBase", 5)
	{
        portraitName = "Rogue";
		buildingName = "ThiefDen02";
    }
	
	public override void SetupStats(PlayerObject _player)
	{
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));

		_player.Effects.AddEffectInstance(typeof(DodgeEffect), new DodgeEffect(_player.Effects, 20));

        _player.HealthBonus -= 5;

        // Health is reset after the cut. For example, a maximum of 20 becomes 15 and health
        // becomes 15, so current health does not sit above the lowered maximum.
        _player.HealthMax -= 5;
        _player.Health = _player.HealthMax;

        // Added to the current value, so it stacks with any earlier bonus.
        _player.BonusDamagePercentage += 40;

		_player.Effects.AddEffect(typeof(FirstStrikeEffect));
        _player.Effects.AddEffect(typeof(RogueDangerousEffect));
        _player.Effects.AddEffect(typeof(RogueDexterousEffect));
        _player.Effects.AddEffect(typeof(RogueEvasiveEffect));
	}
	
	public override void SetupHandlers(PlayerObject _player)
	{
        EventManager.AddHandler(new ClassRogueHandler());
    }
}
