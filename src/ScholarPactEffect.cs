/// <summary>
/// Pact effect that fills both its long and short descriptions from localized text and uses the
/// same sprite number as the other pact effects.
/// </summary>
public class ScholarPactEffect : AppliedEffect
{
    public ScholarPactEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_ScholarPact");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ScholarPact");
        spriteNum = 6147;
    }
}
