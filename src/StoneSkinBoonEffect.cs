/// <summary>
/// The effect behind the stone skin boon.
/// </summary>
public class StoneSkinBoonEffect : StoneSkinEffect {
    /// <summary>
    /// Instantiates the effect.
    /// </summary>
    public StoneSkinBoonEffect(EffectManager _effectManager) : base(_effectManager) {
        // Replaces the inherited short text and formats it with 3.
        ShortDescription = string.Format(TextManager.getTextManager().GetText("EffectShortDescription_StoneSkinEffect"), 3);
    }
}
