/*
 * A fixed-text effect whose Apply and Remove overrides only call the base class. It uses the same
 * icon number as the player variant.
 */
using UnityEngine;

public class ImmunePoisonEffect_once : AppliedEffect
{
    public ImmunePoisonEffect_once(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_ImmunePoisonEffect_once");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ImmunePoisonEffect_once");
        spriteNum = 6173;
    }

    public override void Apply()
    {
        base.Apply();
    }

    public override void Remove()
    {
        base.Remove();
    }
}
