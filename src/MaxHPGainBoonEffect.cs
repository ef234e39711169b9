/// <summary>
/// Boon effect that holds a max health gain: 5 by default, or the value passed in. Both
/// constructors store the gain and then call the helper, which formats it into the localized
/// description. The sprite number does not change.
/// </summary>
public class MaxHPGainBoonEffect : AppliedEffect
{
    int healthGain;

    public MaxHPGainBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        healthGain = 5;
        UpdateDescription();
        spriteNum = 6165;
    }

    public MaxHPGainBoonEffect(EffectManager _effectManager, int _healthGain) : base(_effectManager)
    {
        healthGain = _healthGain;
        UpdateDescription();
        spriteNum = 6165;
    }

    void UpdateDescription()
    {
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonMaxHPGain"), this.healthGain);
    }
}
