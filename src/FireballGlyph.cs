/// <summary>
/// A 6-mana glyph cast through LoadFireballGlyphEvent whose explanation is filled with a damage
/// figure that scales with the owner's level.
/// </summary>
public class FireballGlyph : GlyphItem
{
    public FireballGlyph()
        : base(0, 100, 6, typeof(LoadFireballGlyphEvent), TextManager.getTextManager().GetText("InvItemName_FireballGlyph"), "G_Fireball")
    {
        spendManaImmediately = false;
        description = TextManager.getTextManager().GetText("InvItemDescription_FireballGlyph");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_FireballGlyph");
        longDescription = TextManager.getTextManager().GetText("InvItemLongDesc_FireballGlyph");
        spriteNumber = 1034;
    }

    public override string Explanation
    {
        get
        {
            // With no owner it shows 4. With an owner but no registered GlyphCastHandler it uses 4
            // per level. Otherwise it uses the handler's fireballDamagePerLevel, so level 3 at 5
            // per level shows 15.
            if (owner == null) { return string.Format(explanation, 4); }
            GameEventHandler h = EventManager.GetHandlerByType(typeof(GlyphCastHandler));
            if (h == null) { return string.Format(explanation, owner.Level * 4); }
            GlyphCastHandler glyphHandler = (GlyphCastHandler)h;
            return string.Format(explanation, owner.Level * glyphHandler.fireballDamagePerLevel);
        }
    }
}
