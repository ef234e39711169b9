/// <summary>
/// Boon effect whose constructor only assigns a fixed localized description and an icon sprite
/// number.
/// </summary>
public class LosePietyMaxBoonEffect : AppliedEffect
{
    public LosePietyMaxBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonLosePietyMax");
        spriteNum = 6165;
    }
}
