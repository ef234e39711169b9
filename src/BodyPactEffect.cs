/// <summary>
/// Pact effect that sets long and short localized descriptions and the sprite number the other pact
/// effects also use.
/// </summary>
public class BodyPactEffect : AppliedEffect
{
    public BodyPactEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BodyPact");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BodyPact");
        spriteNum = 6147;
    }
}
