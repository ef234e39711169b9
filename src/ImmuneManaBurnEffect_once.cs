/*
 * A fixed-text effect whose Apply and Remove overrides only call the base class. It uses the same
 * icon number as the player variant.
 */
using UnityEngine;

public class ImmuneManaBurnEffect_once : AppliedEffect
{
    public ImmuneManaBurnEffect_once(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_ImmuneManaBurnEffect_once");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ImmuneManaBurnEffect_once");
        spriteNum = 6166;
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
