/*
 * Holds an integer percentage, 10 unless one is given, and formats it into localised long and
 * short texts. The texts are rebuilt in each constructor, on Apply and on CombineEffect.
 * CombineEffect adds the incoming instance's percentage to this one, with no upper bound, so
 * combining 10 and 95 shows 105.
 */
using UnityEngine;

public class DiscountEffect : AppliedEffect
{
    /// <summary>
    /// A whole percent passed straight into both format strings.
    /// </summary>
    public int discountPercentage;

    public DiscountEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        discountPercentage = 10;
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_DiscountEffect"),
            discountPercentage);
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_DiscountEffect"),
            discountPercentage);
        spriteNum = 6154;
    }

    /// <summary>
    /// Keeps the argument as given; no range check is applied.
    /// </summary>
    public DiscountEffect(EffectManager _effectManager, int _discountPercentage)
        : base(_effectManager)
    {
        discountPercentage = _discountPercentage;
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_DiscountEffect"),
            discountPercentage);
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_DiscountEffect"),
            discountPercentage);
        spriteNum = 6154;
    }

    public override void Apply()
    {
        base.Apply();
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_DiscountEffect"),
            discountPercentage);
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_DiscountEffect"),
            discountPercentage);
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        // The cast requires a DiscountEffect argument. Example: 10 plus 10 gives 20 in both texts.
        discountPercentage += ((DiscountEffect)_effect).discountPercentage;
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_DiscountEffect"),
            discountPercentage);
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_DiscountEffect"),
            discountPercentage);
    }
}
