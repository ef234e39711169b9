/// <summary>
/// The effect behind the lifesteal gain 20 boon.
/// </summary>
public class LifestealGain20BoonEffect : AppliedEffect {//+20% lifesteal to player attacks
    /// <summary>
    /// Instantiates the effect.
    /// </summary>
    public LifestealGain20BoonEffect(EffectManager _effectManager) : base(_effectManager) {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLifestealGain20");
        spriteNum = 6174;
    }
}
