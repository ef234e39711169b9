/// <summary>
/// The effect behind the hardiness boon.
/// </summary>
public class HardinessBoonEffect : AppliedEffect {//Player ignores the first three attacks each turn
    /// <summary>
    /// Instantiates the effect.
    /// </summary>
    /// <param name="_effectManager"></param>
    public HardinessBoonEffect(EffectManager _effectManager) : base(_effectManager) {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonHardiness");
        spriteNum = 6163;
    }
}
