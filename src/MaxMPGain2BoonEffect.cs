/*
 * Boon effect whose constructor sets a fixed localized description and an icon sprite number.
 */
using UnityEngine;

public class MaxMPGain2BoonEffect : AppliedEffect
{

    public MaxMPGain2BoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonMaxMPGain2");
        spriteNum = 6161;
    }
}
