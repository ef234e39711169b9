/// <summary>
/// Boon effect whose constructor only assigns a fixed localized description text and an icon sprite
/// number.
/// </summary>
public class FirstStrikeGlyphBoonEffect : AppliedEffect
{
    public FirstStrikeGlyphBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonFirstStrikeGlyph");
        spriteNum = 6157;
    }
}
