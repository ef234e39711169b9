/// <summary>
/// The effect behind the stoneform damage boon.
/// </summary>
public class StoneformDamageBoonEffect : AppliedEffect {//Stone Form damages enemies around you
    /// <summary>
    /// Instantiates the effect.
    /// </summary>
    public StoneformDamageBoonEffect(EffectManager _effectManager) : base(_effectManager) {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonStoneformDamage");
        spriteNum = 6167;
    }
}
