/// <summary>
/// The effect behind the gain damage boon.
/// </summary>
public class GainDamageBoonEffect : AppliedEffect {//gain X damage from attack stats
    private int damageCount;
    /// <summary>
    /// Instantiates the effect with a default damage boost.
    /// </summary>
    public GainDamageBoonEffect(EffectManager _effectManager) : base(_effectManager) {
        damageCount = 1;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonGainDamage"), damageCount);
        spriteNum = 6151;
    }

    /// <summary>
    /// Instantiates the effect with a specified damage boost.
    /// </summary>
    public GainDamageBoonEffect(EffectManager _effectManager, int _damage) : base(_effectManager) {
        // The value passed in is shown as given.
        damageCount = _damage;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonGainDamage"), damageCount);
        spriteNum = 6151;
    }
}
