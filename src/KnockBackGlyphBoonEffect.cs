/// <summary>
/// The effect behind the knock back glyph boon (glyph of vigor).
/// </summary>
public class KnockBackGlyphBoonEffect : AppliedEffect {//knock back glyph gets a lot stronger
    /// <summary>
    /// Instantiates the effect.
    /// </summary>
    public KnockBackGlyphBoonEffect(EffectManager _effectManager) : base(_effectManager) {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonKnockBackGlyph");
        spriteNum = 6175;
    }
}
