/// <summary>
/// The effect behind the lifesteal boon.
/// </summary>
public class LifestealBoonEffect : AppliedEffect {
    /// <summary>
    /// Instantiates the effect.
    /// </summary>
    public LifestealBoonEffect(EffectManager _effectManager) : base(_effectManager) {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLifesteal");
        spriteNum = 6174;
    }
}
