/// <summary>
/// A 3-mana glyph cast through LoadFirstStrikeGlyphEvent with conversion value 100, with
/// OnceOffFirstStrikeEffect listed in its added effects.
/// </summary>
public class FirstStrikeGlyph : GlyphItem
{
    public FirstStrikeGlyph()
        : base(0, 100, 3, typeof(LoadFirstStrikeGlyphEvent), TextManager.getTextManager().GetText("InvItemName_FirstStrikeGlyph"), "G_FirstStrike")
    {
        // This overwrites the base default of true, so mana goes through a CheckManaEvent.
        spendManaImmediately = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_FirstStrikeGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_FirstStrikeGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_FirstStrikeGlyph");
        spriteNumber = 1035;
        AddedEffects.AddEffect(typeof(OnceOffFirstStrikeEffect));
    }
}
