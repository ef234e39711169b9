/// <summary>
/// Boon effect whose constructor sets a localized description and an icon sprite number.
/// </summary>
public class LosePietyBoonEffect : AppliedEffect
{
    public LosePietyBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLosePiety");
        spriteNum = 6165;
    }
}
