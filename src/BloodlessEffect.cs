/// <summary>
/// Sets only its two texts and its sprite number, so Apply and Remove just change the inherited
/// count.
/// </summary>
public class BloodlessEffect : AppliedEffect {
    public BloodlessEffect(EffectManager _effectManager) : base(_effectManager) {
        Description = TextManager.getTextManager().GetText("EffectDescription_BloodlessEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BloodlessEffect");
        spriteNum = 6146;
    }
}
