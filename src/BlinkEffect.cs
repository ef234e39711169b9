/// <summary>
/// Holds description text only.
/// </summary>
public class BlinkEffect : AppliedEffect {//Player savvy - when you take damage, gain a movement point
    public BlinkEffect(EffectManager _effectManager) : base(_effectManager) {
        Description = TextManager.getTextManager().GetText("EffectDescription_BlinkEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BlinkEffect");
        spriteNum = 6145;
    }
}
