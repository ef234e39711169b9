/// <summary>
/// Pact effect that fills both its long and short descriptions from localized text and uses the
/// same sprite number as the other pact effects.
/// </summary>
public class AlchemistPactEffect : AppliedEffect
{
    public AlchemistPactEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_AlchemistPact");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_AlchemistPact");
        spriteNum = 6147;
    }
}
