/// <summary>
/// A 5-mana glyph cast through LoadSummonGlyphEvent that checks mana rather than spending it up
/// front.
/// </summary>
public class SummonGlyph : GlyphItem
{
    public SummonGlyph()
        : base(0, 100, 5, typeof(LoadSummonGlyphEvent), TextManager.getTextManager().GetText("InvItemName_SummonGlyph"), "G_Summon")
    {
        // This replaces the base default of true.
        spendManaImmediately = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_SummonGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_SummonGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_SummonGlyph");
        spriteNumber = 1026;
    }
}
