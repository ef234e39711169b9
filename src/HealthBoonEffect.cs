/// <summary>
/// Boon effect whose constructor sets a localized description and an icon sprite number.
/// </summary>
public class HealthBoonEffect : AppliedEffect
{
    public HealthBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonHealth");
        spriteNum = 6156;
    }
}
