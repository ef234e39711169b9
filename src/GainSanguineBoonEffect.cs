/// <summary>
/// The effect behind the gain sanguine boon.
/// </summary>
public class GainSanguineBoonEffect : AppliedEffect {//Gain X% Life Steal
    private int percent;

    /// <summary>
    /// Instantiates the effect with a default percentage.
    /// </summary>
    public GainSanguineBoonEffect(EffectManager _effectManager) : base(_effectManager) {
        percent = 5;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonGainSanguine"), percent);
        spriteNum = 6174;
    }

    /// <summary>
    /// Instantiates the effect with a specified percentage.
    /// </summary>
    public GainSanguineBoonEffect(EffectManager _effectManager,int _percent) : base(_effectManager) {
        // The value passed in is shown as given.
        percent = _percent;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonGainSanguine"), percent);
        spriteNum = 6174;
    }
}
