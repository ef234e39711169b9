/// <summary>
/// Boon effect whose constructor only assigns a fixed localized description and an icon sprite
/// number.
/// </summary>
public class SwapGlyphBoonEffect : AppliedEffect
{
    public SwapGlyphBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonSwapGlyph");
        spriteNum = 6155;
    }
}
