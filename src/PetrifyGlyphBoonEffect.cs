/// <summary>
/// Boon effect whose constructor only assigns a fixed localized description and an icon sprite
/// number.
/// </summary>
public class PetrifyGlyphBoonEffect : AppliedEffect 
{
    public PetrifyGlyphBoonEffect(EffectManager _effectManager)  : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonPetrifyGlyph");
        spriteNum = 6175;
    }
}
