/// <summary>
/// Priest player class, built with localized texts, the HeroBase texture and the number 3. Its
/// setup adds six combat slots, 3 health bonus, 3 maximum health and three class effects, then
/// registers one handler. Undead enemies give a damage bonus.
/// </summary>
public class ClassPriest : PlayerClass
{
	public ClassPriest()
		:base(TextManager.getTextManager().GetText("ClassName_Priest"),TextManager.getTextManager().GetText("ClassDesc_Priest"), TextManager.getTextManager().GetText("ClassDesc2_Priest"), "textures/HeroBase", 3)
	{
        portraitName = "Priest";
		buildingName = "Church01";
    }
	
	public override void SetupStats(PlayerObject _player)
	{
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));

        // Both the health bonus and the maximum rise by 3, while current health is left unchanged
        // here.
        _player.HealthBonus += 3;

		_player.HealthMax += 3;

        _player.Effects.AddEffect(typeof(PriestGoodHealthEffect));
		_player.Effects.AddEffect(typeof(PriestGoodDrinkEffect));
		_player.Effects.AddEffect(typeof(PriestGoodGollyEffect));
	}
	
	public override void SetupHandlers(PlayerObject _player)
	{
        EventManager.AddHandler(new ClassPriestHandler());
    }

    public override float CalcSpecificDamageBonus(PlayerObject _player, EnemyBase _enemy)
    {
        // Only enemies carrying UndeadEffect give 100. Any other enemy gives 0, so the bonus is
        // all or nothing.
        if (_enemy.Effects.CheckEffect(typeof(UndeadEffect)))
        {
            return 100f;
        }
        return 0;
    }
}
