/*
 * Boon effect for a physical resistance percent, 1 with the default constructor. The other
 * constructor picks an increase or decrease template by sign, and the sprite stays the same either
 * way.
 */
using UnityEngine;

public class PhysicalResistBoonEffect : AppliedEffect
{
    int percent;

    public PhysicalResistBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        percent = 1;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonPhysicalResistIncrease"), percent);
        spriteNum = 6163;
    }

    public PhysicalResistBoonEffect(EffectManager _effectManager, int _percent) : base(_effectManager)
    {
        percent = _percent;
        // Zero counts as an increase. A value of -5 selects the decrease template and shows 5,
        // because Abs removes the sign.
        if (percent >= 0)
            Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonPhysicalResistIncrease"), percent);
        else
            Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonPhysicalResistDecrease"), Mathf.Abs(percent));
        spriteNum = 6163;
    }
}
