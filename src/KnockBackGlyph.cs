/// <summary>
/// A 4-mana glyph cast through LoadKnockBackGlyphEvent with conversion value 100, with its mana
/// checked rather than spent up front.
/// </summary>
public class KnockBackGlyph : GlyphItem
{
    public KnockBackGlyph()
        : base(0, 100, 4, typeof(LoadKnockBackGlyphEvent), TextManager.getTextManager().GetText("InvItemName_KnockBackGlyph"), "G_TeleMonster")
    {
        // This overrides the base default, so a CheckManaEvent is queued.
        spendManaImmediately = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_KnockBackGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_KnockBackGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_KnockBackGlyph");
        spriteNumber = 1029;
    }
}
