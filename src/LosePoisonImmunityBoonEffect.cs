/// <summary>
/// Boon effect whose constructor only assigns a fixed localized description text and an icon sprite
/// number.
/// </summary>
public class LosePoisonImmunityBoonEffect : AppliedEffect
{
    public LosePoisonImmunityBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLosePoisonImmunity");
        spriteNum = 6173;
    }
}
