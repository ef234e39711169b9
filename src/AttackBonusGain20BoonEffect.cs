/// <summary>
/// The effect behind the attack bonus gain 20 boon.
/// </summary>
public class AttackBonusGain20BoonEffect : AppliedEffect {//increase all attack stats by 20
    /// <summary>
    /// Instantiates the effect.
    /// </summary>
    public AttackBonusGain20BoonEffect(EffectManager _effectManager) : base(_effectManager) {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonAttackBonusGain20");
        spriteNum = 6167;
    }
}
