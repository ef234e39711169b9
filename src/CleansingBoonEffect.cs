/// <summary>
/// Boon effect whose constructor sets a localized description and an icon sprite number.
/// </summary>
public class CleansingBoonEffect : AppliedEffect
{
    public CleansingBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonCleansing");
        spriteNum = 6161;
    }
}
