/*
 * Keeps two numbers: an uncapped running total of stacked dodge values, and a displayed percentage
 * that is that total capped at 100. Combining adds the incoming total and splitting subtracts it,
 * and both recompute the cap. This lets a total above 100 shrink back without losing the excess.
 * Splitting also calls Remove once the capped value reaches zero or below, and the texts always
 * show the capped value.
 */
using UnityEngine;

public class DodgeEffect : AppliedEffect
{
    /// <summary>
    /// Capped view of dodgeStack, never above 100; this is the value the texts display.
    /// </summary>
    public int dodgePercentage;
    /// <summary>
    /// Uncapped sum used for all stacking arithmetic.
    /// </summary>
    public int dodgeStack;

    public DodgeEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        dodgePercentage = 10;
        dodgeStack = 10;
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_DodgeEffect"),
            dodgePercentage);
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_DodgeEffect"),
            dodgePercentage);
        spriteNum = 6155;
    }

    public DodgeEffect(EffectManager _effectManager, int _dodgePercentage)
        : base(_effectManager)
    {
        // The stack keeps the raw argument and only the displayed value is capped, so 150 stores
        // 150 but shows 100.
        dodgeStack = _dodgePercentage;
        dodgePercentage = Mathf.Min(_dodgePercentage, 100);
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_DodgeEffect"),
            dodgePercentage);
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_DodgeEffect"),
            dodgePercentage);
        spriteNum = 6155;
    }

    public override void Apply()
    {
        base.Apply();
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_DodgeEffect"),
            dodgePercentage);
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_DodgeEffect"),
            dodgePercentage);
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        dodgeStack += ((DodgeEffect)_effect).dodgeStack;
        // Example: 80 combined with 50 gives a stack of 130 and a displayed percentage of 100.
        dodgePercentage = Mathf.Min(dodgeStack, 100);
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_DodgeEffect"),
            dodgePercentage);
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_DodgeEffect"),
            dodgePercentage);
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        // Subtracting the split-off total undoes a combine: 130 minus 50 returns to 80, shown as
        // 80.
        dodgeStack -= ((DodgeEffect)_effect).dodgeStack;
        dodgePercentage = Mathf.Min(dodgeStack, 100);
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_DodgeEffect"),
            dodgePercentage);
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_DodgeEffect"),
            dodgePercentage);

        // At zero or below, this calls Remove on itself; the manager then decides whether to drop
        // the entry by checking EffectCount after SplitEffect returns.
        if (dodgePercentage <= 0)
        {
            Remove();
        }
    }
}
