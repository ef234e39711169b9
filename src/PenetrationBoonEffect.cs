/// <summary>
/// Boon effect whose constructor only assigns a fixed localized description and an icon sprite
/// number.
/// </summary>
public class PenetrationBoonEffect : AppliedEffect
{
    public PenetrationBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonPenetration");
        spriteNum = 6157;
    }
}
