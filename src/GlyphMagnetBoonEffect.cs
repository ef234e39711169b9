/// <summary>
/// Boon effect whose constructor only assigns a fixed localized description text and an icon sprite
/// number.
/// </summary>
public class GlyphMagnetBoonEffect : AppliedEffect
{
    public GlyphMagnetBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonGlyphMagnet");
        spriteNum = 6162;
    }
}
