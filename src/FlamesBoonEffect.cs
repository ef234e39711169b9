/// <summary>
/// Boon effect whose constructor sets a localized description and an icon sprite number.
/// </summary>
public class FlamesBoonEffect : AppliedEffect
{

    public FlamesBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonFlames");
        spriteNum = 6164;
    }
}
