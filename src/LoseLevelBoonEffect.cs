/// <summary>
/// Boon effect whose constructor sets a localized description and an icon sprite number.
/// </summary>
public class LoseLevelBoonEffect : AppliedEffect
{
    public LoseLevelBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLoseLevel");
        spriteNum = 6165;
    }
}
