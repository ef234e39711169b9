/*
 * Holds an integer knock-back percentage, 25 unless one is given, and keeps its localised texts in
 * step as instances stack. CombineEffect adds the incoming percentage and SplitEffect subtracts
 * it, refreshing both texts each time. A split that leaves zero or less calls Remove on this
 * effect. Apply is not overridden here, so applying again leaves the texts unchanged.
 */
using UnityEngine;

public class KnockBackEffect : AppliedEffect
{
    /// <summary>
    /// A whole percent summed across stacked instances, with no cap.
    /// </summary>
    public int knockBackPercent;

    public KnockBackEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        knockBackPercent = 25;
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_KnockBackEffect"),
            knockBackPercent);
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_KnockBackEffect"),
            knockBackPercent);
        spriteNum = 6159;
    }

    public KnockBackEffect(EffectManager _effectManager, int _knockBackPercent)
        : base(_effectManager)
    {
        // Keeps the argument as given, with no range check.
        knockBackPercent = _knockBackPercent;
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_KnockBackEffect"),
            knockBackPercent);
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_KnockBackEffect"),
            knockBackPercent);
        spriteNum = 6159;
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        knockBackPercent += ((KnockBackEffect)_effect).knockBackPercent;
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_KnockBackEffect"),
            knockBackPercent);
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_KnockBackEffect"),
            knockBackPercent);
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        // Example: 25 combined with 25 gives 50; splitting off 25 returns it to 25, and splitting
        // off the rest reaches 0.
        knockBackPercent -= ((KnockBackEffect)_effect).knockBackPercent;
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_KnockBackEffect"),
            knockBackPercent);
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_KnockBackEffect"),
            knockBackPercent);

        // Remove runs at zero or below, before the manager checks EffectCount after SplitEffect
        // returns.
        if (knockBackPercent <= 0)
        {
            Remove();
        }
    }
}
