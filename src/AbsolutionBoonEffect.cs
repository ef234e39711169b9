/// <summary>
/// Applied effect that, when built, takes a localized description and a sprite number.
/// </summary>
public class AbsolutionBoonEffect : AppliedEffect
{
    public AbsolutionBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonAbsolution");
        spriteNum = 6145;
    }
}
