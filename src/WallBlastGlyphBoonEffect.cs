/// <summary>
/// The effect behind the wall blast glyph boon.
/// </summary>
public class WallBlastGlyphBoonEffect : AppliedEffect {
    /// <summary>
    /// Instantiates the effect.
    /// </summary>
    public WallBlastGlyphBoonEffect(EffectManager _effectManager) : base(_effectManager) {
        // Only the short text is set, so the tooltip begins with it and Description is empty.
        ShortDescription = TextManager.getTextManager().GetText("EffectDescription_BoonWallBlastGlyph");
        spriteNum = 6175;
    }
}
