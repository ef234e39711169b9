/// <summary>
/// A 2-mana glyph whose use event is RevealGlyphCastEvent. It keeps the base default, so it spends
/// mana at once through a SpendManaEvent.
/// </summary>
public class RevealGlyph : GlyphItem
{
    public RevealGlyph()
        : base(0, 100, 2, typeof(RevealGlyphCastEvent), TextManager.getTextManager().GetText("InvItemName_RevealGlyph"), "G_Reveal")
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_RevealGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_RevealGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_RevealGlyph");
        spriteNumber = 1025;
    }
}
