/// <summary>
/// Boon effect whose constructor sets a localized description and an icon sprite number.
/// </summary>
public class MadnessBoonEffect : AppliedEffect
{
    public MadnessBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonMadness");
        spriteNum = 6155;
    }
}
