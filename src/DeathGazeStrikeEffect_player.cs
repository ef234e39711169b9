/*
 * Integer counterpart of the float strike effect: the value is stored as a whole percentage and
 * passed unchanged into the localised texts, with no scaling or flooring. Both constructors, Apply
 * and CombineEffect rebuild the long and short texts. Stacking sums the incoming instance's
 * percentage into this one. The long text uses the key with the player suffix, while the short
 * text uses the same key as the float version.
 */
using UnityEngine;

public class DeathGazeStrikeEffect_player : AppliedEffect
{
    /// <summary>
    /// A whole percent: 10 means 10, and unlike the float version nothing is multiplied by 100.
    /// </summary>
    public int deathGazePercentage;

    public DeathGazeStrikeEffect_player(EffectManager _effectManager)
        : base(_effectManager)
    {
        deathGazePercentage = 10;
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect_player"),
            deathGazePercentage);
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect"),
            deathGazePercentage);
        spriteNum = 6151;
    }

    /// <summary>
    /// Stores the given percent unbounded, so negative values or values above 100 go straight into
    /// the texts.
    /// </summary>
    public DeathGazeStrikeEffect_player(EffectManager _effectManager, int _deathGazePercentage)
        : base(_effectManager)
    {
        deathGazePercentage = _deathGazePercentage;
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect_player"),
            deathGazePercentage);
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect"),
            deathGazePercentage);
        spriteNum = 6151;
    }

    public override void Apply()
    {
        base.Apply();
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect_player"),
            deathGazePercentage);
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect"),
            deathGazePercentage);
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        // The argument must be this exact type, or the cast throws InvalidCastException. Example:
        // 10 plus 15 gives 25.
        deathGazePercentage += ((DeathGazeStrikeEffect_player)_effect).deathGazePercentage;
        Description = string.Format(
            TextManager.getTextManager().GetText("EffectDescription_DeathGazeStrikeEffect_player"),
            deathGazePercentage);
        ShortDescription = string.Format(
            TextManager.getTextManager().GetText("EffectShortDescription_DeathGazeStrikeEffect"),
            deathGazePercentage);
    }
}
