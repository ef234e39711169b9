using UnityEngine;

/// <summary>
/// Used by the Berserker class, this effect trades all non-player damage taken for increased damage done.
/// </summary>
public class BerserkerEffect : AppliedEffect {//Player trades all non-player damage taken for damage done
    /// <summary>A floating point number to manage the percent of damage taken vs damage given</summary>
    public float berserkPercentage;

    /// <summary>
    /// Instantiates the berserker effect.
    /// </summary>
    public BerserkerEffect(EffectManager _effectManager) : base(_effectManager) {
        // 0.5 is shown as 50. The percentage is floored, so 0.555 shows as 55.
        berserkPercentage = 0.5f;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BerserkerEffect"), (int)Mathf.Floor(berserkPercentage * 100.0f));
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_BerserkerEffect"), (int)Mathf.Floor(berserkPercentage * 100.0f));
        spriteNum = 6167;
    }

    /// <summary>
    /// Instantiates the berserker effect with a specified percentage modifier. 
    /// </summary>
    public BerserkerEffect(EffectManager _effectManager, float _berserkPercentage) : base(_effectManager) {
        berserkPercentage = _berserkPercentage;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BerserkerEffect"), (int)Mathf.Floor(berserkPercentage * 100.0f));
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_BerserkerEffect"), (int)Mathf.Floor(berserkPercentage * 100.0f));
        spriteNum = 6167;
    }

    /// <summary>
    /// Apply the effect.
    /// </summary>
    public override void Apply() {
        // The text is rebuilt on each apply so that it shows the current percentage.
        base.Apply();
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BerserkerEffect"), (int)Mathf.Floor(berserkPercentage * 100.0f));
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_BerserkerEffect"), (int)Mathf.Floor(berserkPercentage * 100.0f));
    }

    /// <summary>
    /// Combine a second instance of this effect into this effect.
    /// </summary>
    /// <param name="_effect"></param>
    public override void CombineEffect(AppliedEffect _effect) {
        // Stacking adds percentages: two default instances give 1.0, which is shown as 100.
        berserkPercentage += ((BerserkerEffect)_effect).berserkPercentage;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BerserkerEffect"), (int)Mathf.Floor(berserkPercentage * 100.0f));
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_BerserkerEffect"), (int)Mathf.Floor(berserkPercentage * 100.0f));
    }
}
