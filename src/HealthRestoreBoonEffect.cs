/// <summary>
/// The effect behind the health restore boon.
/// </summary>
public class HealthRestoreBoonEffect : AppliedEffect {//restores X% of health
    private int healthPercent;
    /// <summary>
    /// Instantiates the effect with a default percentage.
    /// </summary>
    public HealthRestoreBoonEffect(EffectManager _effectManager) : base(_effectManager) {
        healthPercent = 5;
        UpdateDescription();
        spriteNum = 6165;
    }
    /// <summary>
    /// Instantiates the effect with a specified percentage.
    /// </summary>
    public HealthRestoreBoonEffect(EffectManager _effectManager,int _healthPercent) : base(_effectManager) {
        healthPercent = _healthPercent;
        // Both constructors build the text through UpdateDescription.
        UpdateDescription();
        spriteNum = 6165;
    }
    /// <summary>
    /// Update the description based on percent.
    /// </summary>
    private void UpdateDescription() {
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonHealthRestore"), healthPercent);
    }
}
