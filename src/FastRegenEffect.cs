/*
 * A fixed-text effect that sets its localised long and short descriptions and its icon number in
 * the constructor and adds no behaviour.
 */
using UnityEngine;

public class FastRegenEffect : AppliedEffect
{
    public FastRegenEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_FastRegenEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_FastRegenEffect");
        spriteNum = 6156;
    }
}
