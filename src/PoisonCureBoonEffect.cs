/// <summary>
/// Boon effect whose constructor sets a localized description and an icon sprite number.
/// </summary>
public class PoisonCureBoonEffect : AppliedEffect
{
    public PoisonCureBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonPoisonCure");
        spriteNum = 6161;
    }
}
