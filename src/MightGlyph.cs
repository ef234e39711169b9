/// <summary>
/// A 2-mana glyph cast through LoadMightGlyphEvent, with MightEffect listed among its added
/// effects.
/// </summary>
public class MightGlyph : GlyphItem
{
    public MightGlyph()
        : base(0, 100, 2, typeof(LoadMightGlyphEvent), TextManager.getTextManager().GetText("InvItemName_MightGlyph"), "G_Might")
    {
        // This switches the base default, so casting queues a CheckManaEvent.
        spendManaImmediately = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_MightGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_MightGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_MightGlyph");
        spriteNumber = 1030;
        AddedEffects.AddEffect(typeof(MightEffect));
    }
}
