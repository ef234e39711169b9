/*
 * A fixed-text effect that sets its localised long and short descriptions and its icon number in
 * the constructor and adds no behaviour.
 */
using UnityEngine;

public class FirstStrikeEffect : AppliedEffect
{
    public FirstStrikeEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_FirstStrikeEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_FirstStrikeEffect");
        spriteNum = 6157;
    }
}
