/// <summary>
/// Boon effect that takes a localized description and a sprite number at construction.
/// </summary>
public class LoseManaBoonEffect : AppliedEffect
{
    public LoseManaBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLoseMana");
        spriteNum = 6165;
    }
}
