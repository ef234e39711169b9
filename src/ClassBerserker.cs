/// <summary>
/// Berserker player class, built with localized texts, the HeroBase texture and the number 4. Its
/// setup adds six combat slots, raises bonus damage by 20 and sets the mana cost modifier. It adds
/// a magic resist effect of 50 and three class effects, then registers one handler. Enemies of
/// higher level give a flat damage bonus.
/// </summary>
public class ClassBerserker : PlayerClass
{
	public ClassBerserker()
		:base(TextManager.getTextManager().GetText("ClassName_Berserker"),TextManager.getTextManager().GetText("ClassDesc_Berserker"), TextManager.getTextManager().GetText("ClassDesc2_Berserker"), "textures/HeroBase", 4)
	{
		portraitName = "Berserker";
		buildingName = "AdventurersGuild02";
    }
	
	public override void SetupStats(PlayerObject _player)
	{
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));

        _player.BonusDamagePercentage += 20;
        // This is an assignment, not an adjustment, so any earlier modifier on this player is
        // replaced by 2.
        _player.ManaCostModifier = 2;

        // The effect is built as an instance so it can take the value 50 and a maximum. That
        // maximum is read from GameManager.player rather than from _player, and the two are the
        // same only when this player is the global one.
        _player.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(_player.Effects, 50, GameManager.player.MaxResistance));

        _player.Effects.AddEffect(typeof(BeserkerBloodlustEffect));
        _player.Effects.AddEffect(typeof(BeserkerMageslayEffect));
        _player.Effects.AddEffect(typeof(BerserkerSpellkillEffect));
	}
	
	public override void SetupHandlers(PlayerObject _player)
	{
        EventManager.AddHandler(new ClassBerserkerHandler());
    }

    public override float CalcSpecificDamageBonus(PlayerObject _player, EnemyBase _enemy)
    {
        // The comparison is strictly greater. An enemy at the player's own level gives 0, and one
        // level above gives 20.
        if (_enemy.Level > _player.Level)
        {
            return 20;
        }

        return 0;
    }
}
