/// <summary>
/// A zero-mana glyph with conversion value 100 whose cast is handled through
/// LoadBloodPowerGlyphEvent with the mana check deferred. It also prices the cast in health.
/// </summary>
public class BloodPowerGlyph : GlyphItem
{
    public BloodPowerGlyph()
        : base(0, 100, 0, typeof(LoadBloodPowerGlyphEvent), TextManager.getTextManager().GetText("InvItemName_BloodPowerGlyph"), "G_Blood")
    {
        spendManaImmediately = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_BloodPowerGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_BloodPowerGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_BloodPowerGlyph");
        spriteNumber = 1032;
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        if (_player.Effects.CheckEffect(typeof(BloodPowerEffect)))
        {
        }
        base.RemovedFromInventory(_player);
    }

    public int CalcHealthCost(PlayerObject _player)
    {
        // The cost is three health per level, plus four under SorcererEssenseTransitEffect, so a
        // level 5 player pays 15, or 19 with the effect.
        int health = _player.Level * 3;
        if (_player.Effects.CheckEffect(typeof(SorcererEssenseTransitEffect)))
        {
            health += 4;
        }
        return health;
    }
}
