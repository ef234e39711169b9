/*
 * A fixed-text effect whose Apply and Remove overrides only call the base class. It uses the same
 * icon number as the single-use variant.
 */
using UnityEngine;

public class ImmunePoisonEffect_player : AppliedEffect
{
    public ImmunePoisonEffect_player(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_ImmunePoisonEffect_player");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ImmunePoisonEffect_player");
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
