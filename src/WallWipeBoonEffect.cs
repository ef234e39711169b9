/// <summary>
/// The effect behind the wallwipe boon.
/// </summary>
public class WallWipeBoonEffect : AppliedEffect {//wallwipe gets stronger
    private int wallCount;
    /// <summary>
    /// Instantiates the effect with a default wall count.
    /// </summary>
    public WallWipeBoonEffect(EffectManager _effectManager) : base(_effectManager) {
        // The count defaults to 1. The two-argument constructor takes the count from the caller
        // without changing it.
        wallCount = 1;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonWallWipe"), wallCount);
        spriteNum = 6175;
    }

    /// <summary>
    /// Instantiates the effect with a specified wall count.
    /// </summary>
    public WallWipeBoonEffect(EffectManager _effectManager, int _count) : base(_effectManager) {
        wallCount = _count;
        Description = string.Format(TextManager.getTextManager().GetText("EffectDescription_BoonWallWipe"), wallCount);
        spriteNum = 6175;
    }
}
