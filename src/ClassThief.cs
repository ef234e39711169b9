/// <summary>
/// Thief player class, built with localized texts, the HeroBase texture and the number 1. Its setup
/// adds six combat slots and three class effects with no stat changes, then registers one handler.
/// A flat damage bonus applies to enemies that are not yet hurt.
/// </summary>
public class ClassThief : PlayerClass
{
	public ClassThief()
		:base(TextManager.getTextManager().GetText("ClassName_Thief"),TextManager.getTextManager().GetText("ClassDesc_Thief"), TextManager.getTextManager().GetText("ClassDesc2_Thief"), "textures/HeroBase", 1)
	{
        portraitName = "Thief";
		buildingName = "ThiefDen01";
    }
	
	public override void SetupStats(PlayerObject _player)
	{
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));

        _player.Effects.AddEffect(typeof(ThiefStabberEffect));
        _player.Effects.AddEffect(typeof(ThiefHoarderEffect));
        _player.Effects.AddEffect(typeof(ThiefSurvivorEffect));
	}
	
	public override void SetupHandlers(PlayerObject _player)
	{
        EventManager.AddHandler(new ClassThiefHandler());
    }

    public override float CalcSpecificDamageBonus(PlayerObject _player, EnemyBase _enemy)
    {
        // The test uses >= rather than ==, so health above the maximum also counts. An enemy at 9
        // of 10 health gives 0, and one at 10 of 10 gives 30.
        if (_enemy.Health >= _enemy.HealthMax)
        {
            return 30;
        }

        return 0;
    }
}
