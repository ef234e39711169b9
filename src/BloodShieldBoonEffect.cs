/// <summary>
/// The effect behind the blood shield boon.
/// </summary>
public class BloodShieldBoonEffect : AppliedEffect {//Player spends blood to avoid attacks
    /// <summary>
    /// Instantiates the effect.
    /// </summary>
    public BloodShieldBoonEffect(EffectManager _effectManager) : base(_effectManager) {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonBloodShield");
        spriteNum = 6153;
    }
}
