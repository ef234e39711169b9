/// <summary>
/// Applied effect that sets long and short localized descriptions at construction, with the same
/// sprite number as the burning effect.
/// </summary>
public class BurningStrikeEffect : AppliedEffect
{
    public BurningStrikeEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BurningStrikeEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BurningStrikeEffect");
        spriteNum = 6164;
    }
}
