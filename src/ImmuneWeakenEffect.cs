/*
 * A fixed-text effect that sets its localised long and short descriptions and its icon number in
 * the constructor and adds no behaviour of its own.
 */
using UnityEngine;

public class ImmuneWeakenEffect : AppliedEffect
{
    public ImmuneWeakenEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_ImmuneWeakenEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ImmuneWeakenEffect");
        spriteNum = 6179;
    }
}
