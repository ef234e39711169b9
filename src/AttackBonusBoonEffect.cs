/*
 * Boon effect for an attack bonus percent. The default constructor uses 1, and the other
 * constructor chooses a gain or lose template by sign, with the same sprite either way.
 */
using UnityEngine;

public class AttackBonusBoonEffect : AppliedEffect
{
    int percent;

    public AttackBonusBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        percent = 1;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonAttackBonusGain"), percent);
        spriteNum = 6167;
    }

    public AttackBonusBoonEffect(EffectManager _effectManager, int _percent) : base (_effectManager)
    {
        percent = _percent;
        // Zero counts as a gain. A value of -3 selects the lose template and shows 3, because Abs
        // strips the sign.
        if (percent >= 0)
            Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonAttackBonusGain"), percent);
        else
            Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonAttackBonusLose"), Mathf.Abs(percent));
        spriteNum = 6167;
    }
}
