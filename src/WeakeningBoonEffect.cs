/// <summary>
/// Boon effect whose constructor sets a localized description and an icon sprite number.
/// </summary>
public class WeakeningBoonEffect : AppliedEffect
{
    public WeakeningBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonWeakening");
        spriteNum = 6177;
    }
}
