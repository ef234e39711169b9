/// <summary>
/// A 10-mana glyph cast through LoadDeathProtectionGlyphEvent, with DeathProtectionEffect listed
/// among its added effects.
/// </summary>
public class DeathProtectionGlyph : GlyphItem
{
    public DeathProtectionGlyph()
        : base(0, 100, 10, typeof(LoadDeathProtectionGlyphEvent), TextManager.getTextManager().GetText("InvItemName_DeathProtectionGlyph"), "G_KillProtect")
    {
        // This runs after the base constructor's default of true, so UseItem queues a
        // CheckManaEvent instead of a SpendManaEvent.
        spendManaImmediately = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_DeathProtectionGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_DeathProtectionGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_DeathProtectionGlyph");
        spriteNumber = 1033;
        AddedEffects.AddEffect(typeof(DeathProtectionEffect));
    }
}
