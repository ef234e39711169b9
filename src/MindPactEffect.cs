/// <summary>
/// Pact effect that sets long and short localized descriptions and the sprite number shared with
/// the other pacts.
/// </summary>
public class MindPactEffect : AppliedEffect
{
    public MindPactEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_MindPact");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_MindPact");
        spriteNum = 6147;
    }
}
