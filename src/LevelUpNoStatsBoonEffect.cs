/// <summary>
/// The effect behind the level up no stats boon.
/// </summary>
public class LevelUpNoStatsBoonEffect : AppliedEffect {//Gain 1 level plus xp, but stat increases are missing.
    /// <summary>
    /// Instantiates the effect.
    /// </summary>
    public LevelUpNoStatsBoonEffect(EffectManager _effectManager) : base(_effectManager) {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLevelUpNoStats");
        spriteNum = 6168;
    }
}
