/// <summary>
/// Used by the berserker class, if the player's health is less then or equal to 10% despite 
/// bloodlust, damage is set to zero and all damage taken so they die.
/// </summary>
public class BerserkerEnragedEffect : AppliedEffect {//If the character remains bloodlusted at 10% health or below, zero the damage and deal all taken towards death
    /// <summary>A floating point number to manage the percent of damage taken vs damage given - can be set at create</summary>
    public float berserkPercentage;

    /// <summary>
    /// Instantiates the berserk enraged effect.
    /// </summary>
    public BerserkerEnragedEffect(EffectManager _effectManager, float _berserkPercentage) : base(_effectManager) {
        // The percentage is stored here and has no effect on the text, which is the same fixed
        // string for both descriptions.
        berserkPercentage = _berserkPercentage;
        Description = TextManager.getTextManager().GetText("EffectDescription_BerserkerEnragedEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectDescription_BerserkerEnragedEffect");
        spriteNum = 6167;
        // Kept out of the codex, whose pages build an effect from an EffectManager alone.
        showCodex = false;
    }
}
