/// <summary>
/// Pact effect that sets long and short localized descriptions and the sprite number the other
/// pacts also use.
/// </summary>
public class SpiritPactEffect : AppliedEffect
{
    public SpiritPactEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_SpiritPact");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_SpiritPact");
        spriteNum = 6147;
    }
}
