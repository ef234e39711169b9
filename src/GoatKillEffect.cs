/*
 * A fixed-text effect that sets its localised long and short descriptions and its icon number in
 * the constructor and adds no behaviour.
 */
using UnityEngine;

public class GoatKillEffect : AppliedEffect
{
    public GoatKillEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_GoatKillEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_GoatKillEffect");
        spriteNum = 6174;
    }   
}
