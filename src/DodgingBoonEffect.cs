/// <summary>
/// Boon effect whose constructor sets a localized description and an icon sprite number.
/// </summary>
public class DodgingBoonEffect : AppliedEffect
{
    public DodgingBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonDodging");
        spriteNum = 6155;
    }
}
