/*
 * A fixed-text effect that sets its localised long and short descriptions and its icon number in
 * the constructor and adds no behaviour of its own.
 */
using UnityEngine;

public class HeavyFireballEffect : AppliedEffect
{
    public HeavyFireballEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_HeavyFireballEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_HeavyFireballEffect");
        spriteNum = 6164;
    }
}
