/// <summary>
/// The effect behind the mining boon.
/// </summary>
public class MiningBoonEffect : AppliedEffect {//player can mine through rock walls
    /// <summary>
    /// Instantiates the effect.
    /// </summary>
    public MiningBoonEffect(EffectManager _effectManager) : base(_effectManager) {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonMining");
        spriteNum = 6175;
    }
}
