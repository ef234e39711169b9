/// <summary>
/// A 7-mana glyph cast through LoadPoisonGlyphEvent, with PoisonEnemyEffect listed among its added
/// effects.
/// </summary>
public class PoisonGlyph : GlyphItem
{
    public PoisonGlyph()
        : base(0, 100, 7, typeof(LoadPoisonGlyphEvent), TextManager.getTextManager().GetText("InvItemName_PoisonGlyph"), "G_Poison")
    {
        // This makes UseItem queue a CheckManaEvent in place of a SpendManaEvent.
        spendManaImmediately = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_PoisonGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_PoisonGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_PoisonGlyph");
        spriteNumber = 1024;
        AddedEffects.AddEffect(typeof(PoisonEnemyEffect));
    }
}
