/// <summary>
/// The effect behind the max hp lose 10 boon.
/// </summary>
public class MaxHPLose10BoonEffect : AppliedEffect {//Player loses 10% of max HP permanently
    /// <summary>
    /// Instantiates the effect.
    /// </summary>
    public MaxHPLose10BoonEffect(EffectManager _effectManager) : base(_effectManager) {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonMaxHPLoss10");
        spriteNum = 6165;
    }
}
