/// <summary>
/// Pact effect that fills both its long and short descriptions from localized text and shares its
/// sprite number with the other pact effects.
/// </summary>
public class WarriorPactEffect : AppliedEffect
{
    public WarriorPactEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_WarriorPact");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_WarriorPact");
        spriteNum = 6147;
    }
}
