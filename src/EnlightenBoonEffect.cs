/// <summary>
/// Boon effect whose constructor sets a localized description and an icon sprite number.
/// </summary>
public class EnlightenBoonEffect : AppliedEffect
{

    public EnlightenBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonEnlighten");
        spriteNum = 6161;
    }
}
