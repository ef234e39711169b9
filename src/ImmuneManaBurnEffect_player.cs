/*
 * A fixed-text effect whose Apply and Remove overrides only call the base class. It uses the same
 * icon number as the single-use variant.
 */
using UnityEngine;

public class ImmuneManaBurnEffect_player : AppliedEffect
{
    public ImmuneManaBurnEffect_player(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_ImmuneManaBurnEffect_player");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ImmuneManaBurnEffect_player");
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
