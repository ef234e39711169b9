/// <summary>
/// The effect behind the blood tithe boon.
/// </summary>
public class BloodTitheBoonEffect : AppliedEffect {//Add a second blood swell and force player to spend it before getting min potions
    /// <summary>
    /// Instantiates the effect.
    /// </summary>
    public BloodTitheBoonEffect(EffectManager _effectManager) : base(_effectManager) {
        UpdateDescription();
        spriteNum = 6161;
    }
    /// <summary>
    /// Update the description based on the effect count.
    /// </summary>
    private void UpdateDescription() {
        // At construction no apply has run yet, so the count is 0 and the text shows 1.
        int store = effectCount;
        if (store < 1) { store = 1; }
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonBloodTithe"), store);
    }
}
