/// <summary>
/// Warlord class. SetupStats gives six combat slots, one free DeathProtectionGlyph and three class
/// effects added by type, and SetupHandlers registers ClassWarlordHandler. CalcSpecificDamageBonus
/// ignores the enemy. It returns 30 while health is at or below half of HealthMax and 0 otherwise:
/// with HealthMax at 100 it returns 30 at health 50 and 0 at 51.
/// </summary>
public class ClassWarlord : PlayerClass
{
    public ClassWarlord() : base(TextManager.getTextManager().GetText("ClassName_Warlord"), 
        TextManager.getTextManager().GetText("ClassDesc_Warlord"), 
        TextManager.getTextManager().GetText("ClassDesc2_Warlord"), "textures/HeroBase", 8)
    {
        portraitName = "Warlord";
        buildingName = "AdventurersGuild03";
    }

    public override void SetupStats(PlayerObject _player)
    {
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));
        _player.Inventory.AddSlot(new InventorySlot(_player.Inventory, InventoryItemType.combat));

        _player.Inventory.AddFreeItem(new DeathProtectionGlyph());

        _player.Effects.AddEffect(typeof(WarlordCourageousEffect));
        _player.Effects.AddEffect(typeof(WarlordDeterminedEffect));
        _player.Effects.AddEffect(typeof(WarlordDefiantEffect));

    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new ClassWarlordHandler());
    }

    public override float CalcSpecificDamageBonus(PlayerObject _player, EnemyBase _enemy)
    {
        if(_player.Health <= _player.HealthMax / 2)
        {
            return 30.0f;
        }

        return 0.0f;
    }
}
