/// <summary>
/// Assassin player class, built with localized texts, the HeroBase texture and the number 9.
/// SetupStats gives the player six combat slots, a free PoisonGlyph, 20 less bonus damage and three
/// class effects. SetupHandlers registers two global event handlers, and CalcSpecificDamageBonus
/// adds a flat bonus against poisoned enemies.
/// </summary>
public class ClassAssassin : PlayerClass
{
	public ClassAssassin()
		:base(TextManager.getTextManager().GetText("ClassName_Assassin"),TextManager.getTextManager().GetText("ClassDesc_Assassin"), TextManager.getTextManager().GetText("ClassDesc2_Assassin"), "textures/HeroBase", 9)
	{
		portraitName = "Assassin";
		buildingName = "ThiefDen03";
    }
	
	public override void SetupStats(PlayerObject _player)
	{
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));

        _player.Inventory.AddFreeItem(new PoisonGlyph());

        // Subtracts from the current value, so the cut stacks with any bonus set earlier. For
        // example, 0 becomes -20 and 30 becomes 10.
        _player.BonusDamagePercentage -= 20;

        _player.Effects.AddEffect(typeof(AssasinPoisonEffect));
        _player.Effects.AddEffect(typeof(AssasinLightFootEffect));
        _player.Effects.AddEffect(typeof(AssasinSwiftHandEffect));
	}
	
	public override void SetupHandlers(PlayerObject _player)
	{
        EventManager.AddHandler(new ClassAssassinHandler());
        EventManager.AddHandler(new AssassinAttackHandler());
    }

    public override float CalcSpecificDamageBonus(PlayerObject _player, EnemyBase _enemy)
    {
        // The enemy's effects are checked at the moment of the call, so the 40 applies only while
        // the poison effect is on it.
        if (_enemy.Effects.CheckEffect(typeof(PoisonEnemyEffect)))
        {
            return 40;
        }

        return 0;
    }
}
