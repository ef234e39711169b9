/*
 * Boon effect whose constructor sets a fixed localized description and an icon sprite number.
 */
using UnityEngine;

public class MaxMPGain5BoonEffect : AppliedEffect
{

    public MaxMPGain5BoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonMaxMPGain5");
        spriteNum = 6161;
    }
}
