/// <summary>
/// The effect behind the blood swell boon.
/// </summary>
public class BloodSwellBoonEffect : AppliedEffect {//Player spends extra blood to power Blood Swell
    /// <summary>
    /// Instantiates the effect.
    /// </summary>
    public BloodSwellBoonEffect(EffectManager _effectManager) : base(_effectManager) {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonBloodSwell");
        spriteNum = 6161;
    }
}
