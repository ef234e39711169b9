/// <summary>
/// An 8-mana glyph cast through LoadSwapGlyphEvent with conversion value 100.
/// </summary>
public class SwapGlyph : GlyphItem
{
    public SwapGlyph()
        : base(0, 100, 8, typeof(LoadSwapGlyphEvent), TextManager.getTextManager().GetText("InvItemName_SwapGlyph"), "G_TeleSelf")
    {
        // With this set to false, UseItem queues a CheckManaEvent in place of a SpendManaEvent.
        spendManaImmediately = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_SwapGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_SwapGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_SwapGlyph");
        spriteNumber = 1036;
    }
}
