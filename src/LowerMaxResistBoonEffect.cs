/// <summary>
/// The effect behind the lower max resist boon.
/// </summary>
public class LowerMaxResistBoonEffect : AppliedEffect {//Player lowers max magic resist to 80%
    /// <summary>
    /// Instantiates the effect.
    /// </summary>
    public LowerMaxResistBoonEffect(EffectManager _effectManager) : base(_effectManager) {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLowerMaxResist");
        spriteNum = 6177;
    }
}
