/// <summary>
/// A 5-mana glyph cast through LoadPetrifyGlyphEvent, with PetrifyExperienceEffect listed in its
/// added effects.
/// </summary>
public class PetrifyGlyph : GlyphItem
{
    public PetrifyGlyph()
        : base(0, 100, 5, typeof(LoadPetrifyGlyphEvent), TextManager.getTextManager().GetText("InvItemName_PetrifyGlyph"), "G_Petrify")
    {
        // Casting goes through a CheckManaEvent, since this replaces the base default of true.
        spendManaImmediately = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_PetrifyGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_PetrifyGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_PetrifyGlyph");
        spriteNumber = 1031;
        AddedEffects.AddEffect(typeof(PetrifyExperienceEffect));
    }
}
