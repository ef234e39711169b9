using UnityEngine;

/// <summary>
/// The effect behind the magic resist boon.
/// </summary>
public class MagicResistBoonEffect : AppliedEffect {//Increase or decrease by X percent
    private int percent;

    /// <summary>
    /// Instantiates the effect with a default percentage.
    /// </summary>
    public MagicResistBoonEffect(EffectManager _effectManager) : base(_effectManager) {
        // The default constructor always uses the increase text.
        percent = 1;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonMagicResistIncrease"), percent);
        spriteNum = 6163;
    }

    /// <summary>
    /// Instantiates the effect with a specified percentage.
    /// </summary>
    public MagicResistBoonEffect(EffectManager _effectManager, int _percent) : base(_effectManager) {
        percent = _percent;
        if(percent >= 0) {
            Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonMagicResistIncrease"), percent);
        } else {
            Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonMagicResistDecrease"), Mathf.Abs(percent));
        }
        
        spriteNum = 6163;
    }
}
