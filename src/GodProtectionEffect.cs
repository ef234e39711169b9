/*
 * A stack-counting effect whose texts are set only on Apply and Remove. In both, the short text is
 * formatted with the current effectCount, so it tracks the stack size.
 */
using UnityEngine;

public class GodProtectionEffect : AppliedEffect
{
    public GodProtectionEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        // Only the icon is set here; the texts are first filled in by Apply.
        spriteNum = 6153;
    }

    public override void Apply()
    {
        base.Apply();
        Description = TextManager.getTextManager().GetText("EffectDescription_GodProtectionEffect");
        ShortDescription = string.Format(
                TextManager.getTextManager().GetText("EffectShortDescription_GodProtectionEffect"),
                effectCount);
    }

    public override void Remove()
    {
        base.Remove();
        Description = TextManager.getTextManager().GetText("EffectDescription_GodProtectionEffect");
        ShortDescription = string.Format(
                TextManager.getTextManager().GetText("EffectShortDescription_GodProtectionEffect"),
                effectCount);
    }
}
