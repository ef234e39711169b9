/// <summary>
/// Boon effect whose constructor only assigns a fixed localized description and an icon sprite
/// number.
/// </summary>
public class LoseDodgeBoonEffect : AppliedEffect
{
    public LoseDodgeBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLoseDodge");
        spriteNum = 6155;
    }
}
