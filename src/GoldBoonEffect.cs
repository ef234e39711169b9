/*
 * Boon effect for a gold amount, 1 with the default constructor. The other constructor chooses a
 * gain or lose template by sign and keeps the same sprite.
 */
using UnityEngine;

public class GoldBoonEffect : AppliedEffect
{
    int amount;

    public GoldBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        amount = 1;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonGoldGain"), amount);
        spriteNum = 6154;
    }

    public GoldBoonEffect(EffectManager _effectManager, int _amount) : base(_effectManager)
    {
        amount = _amount;
        // Zero uses the gain text. An amount of -20 uses the lose text and shows 20, because Abs
        // removes the sign.
        if (amount >= 0)
            Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonGoldGain"), amount);
        else
            Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonGoldLose"), Mathf.Abs(amount));
        spriteNum = 6154;
    }
}
