/// <summary>
/// A 6-mana glyph cast through LoadWallBlastGlyphEvent, with StoneSkinEffect listed among its added
/// effects.
/// </summary>
public class WallBlastGlyph : GlyphItem
{
    public WallBlastGlyph()
        : base(0, 100, 6, typeof(LoadWallBlastGlyphEvent), TextManager.getTextManager().GetText("InvItemName_WallBlastGlyph"), "G_Endwall")
    {
        // This overwrites the base default, so casting queues a CheckManaEvent rather than a
        // SpendManaEvent.
        spendManaImmediately = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_WallBlastGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_WallBlastGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_WallBlastGlyph");
        spriteNumber = 1027;
        AddedEffects.AddEffect(typeof(StoneSkinEffect));
    }
}
