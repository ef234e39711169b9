/// <summary>
/// Boon effect that takes a localized description and a sprite number at construction.
/// </summary>
public class HumilityBoonEffect : AppliedEffect
{

    public HumilityBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonHumility");
        spriteNum = 6165;
    }
}
