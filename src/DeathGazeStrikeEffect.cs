/*
 * Holds a ratio as a float and keeps its localised long and short texts in step with it. Each text
 * shows the ratio as a whole percentage, floored after multiplying by 100. Both constructors,
 * Apply and CombineEffect rebuild the texts, so stacking never leaves stale wording. Stacking adds
 * the incoming instance's ratio to this one.
 */
using UnityEngine;

public class DeathGazeStrikeEffect : AppliedEffect
{
    /// <summary>
    /// A ratio, not a percent: 0.1 means 10 in the texts, because it is multiplied by 100 before
    /// flooring.
    /// </summary>
    public float deathGazePercentage;

    public DeathGazeStrikeEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        // Default ratio; through the floor step, 0.1 appears as 10 in both texts.
        deathGazePercentage = 0.1f;
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect"),
            (int)Mathf.Floor((float)(deathGazePercentage * 100.0f)));
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect"),
            (int)Mathf.Floor((float)(deathGazePercentage * 100.0f)));
        spriteNum = 6151;
    }

    /// <summary>
    /// Takes the ratio unchanged with no clamping, so a value above 1 shows as more than 100.
    /// </summary>
    public DeathGazeStrikeEffect(EffectManager _effectManager, float _deathGazePercentage)
        : base(_effectManager)
    {
        deathGazePercentage = _deathGazePercentage;
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect"),
            (int)Mathf.Floor((float)(deathGazePercentage * 100.0f)));
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect"),
            (int)Mathf.Floor((float)(deathGazePercentage * 100.0f)));
        spriteNum = 6151;
    }

    public override void Apply()
    {
        base.Apply();
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect"),
            (int)Mathf.Floor((float)(deathGazePercentage * 100.0f)));
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect"),
            (int)Mathf.Floor((float)(deathGazePercentage * 100.0f)));
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        // The cast needs an instance of this exact class. Example: 0.1 plus 0.15 gives 0.25, shown
        // as 25. Fractions are truncated, so 0.155 would show as 15.
        deathGazePercentage += ((DeathGazeStrikeEffect)_effect).deathGazePercentage;
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect"),
            (int)Mathf.Floor((float)(deathGazePercentage * 100.0f)));
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect"),
            (int)Mathf.Floor((float)(deathGazePercentage * 100.0f)));
    }
}
