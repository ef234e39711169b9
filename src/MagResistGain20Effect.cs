/// <summary>
/// The effect behind the magic resist gain 20 boon.
/// </summary>
public class MagResistGain20Effect : AppliedEffect {//gain 20% magic resist
    /// <summary>
    /// Instantiates the effect.
    /// </summary>
    public MagResistGain20Effect(EffectManager _effectManager) : base(_effectManager) {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonMagResistGain20");
        spriteNum = 6163;
    }
}
