/*
 * Holds a life-steal ratio as a float, 0.4 unless one is given, and shows it in localised texts as
 * a whole percentage floored after multiplying by 100. The texts are rebuilt in each constructor,
 * on Apply and on CombineEffect. CombineEffect adds the incoming ratio to this one. The ratio has
 * no cap, so stacked values can show as more than 100.
 */
using UnityEngine;

public class LifeStealEffect : AppliedEffect
{
    /// <summary>
    /// A fraction, not a percent: 0.4 displays as 40.
    /// </summary>
    public float lifeStealRatio;

    /// <summary>
    /// The ratio is taken unchanged; 0.255 would display as 25, because the percentage is
    /// truncated.
    /// </summary>
    public LifeStealEffect(EffectManager _effectManager, float _lifeStealRatio)
        : base(_effectManager)
    {
        lifeStealRatio = _lifeStealRatio;
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_LifeStealEffect"),
            (int)Mathf.Floor((float)(lifeStealRatio * 100.0f)));
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_LifeStealEffect"),
            (int)Mathf.Floor((float)(lifeStealRatio * 100.0f)));
        spriteNum = 6161;
    }

    public LifeStealEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        // Default ratio, shown as 40 in both texts.
        lifeStealRatio = 0.4F;
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_LifeStealEffect"),
            (int)Mathf.Floor((float)(lifeStealRatio * 100.0f)));
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_LifeStealEffect"),
            (int)Mathf.Floor((float)(lifeStealRatio * 100.0f)));
        spriteNum = 6161;
    }

    public override void Apply()
    {
        base.Apply();
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_LifeStealEffect"),
            (int)Mathf.Floor((float)(lifeStealRatio * 100.0f)));
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_LifeStealEffect"),
            (int)Mathf.Floor((float)(lifeStealRatio * 100.0f)));
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        // Requires a LifeStealEffect argument. Example: 0.4 plus 0.4 gives 0.8, shown as 80, and
        // two stacks of 0.6 reach 1.2, shown as 120.
        lifeStealRatio += ((LifeStealEffect)_effect).lifeStealRatio;
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_LifeStealEffect"),
            (int)Mathf.Floor((float)(lifeStealRatio * 100.0f)));
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_LifeStealEffect"),
            (int)Mathf.Floor((float)(lifeStealRatio * 100.0f)));
    }
}
