/// <summary>
/// Boon effect whose constructor sets a localized description and an icon sprite number.
/// </summary>
public class FuryBoonEffect : AppliedEffect
{
    public FuryBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonFury");
        spriteNum = 6170;
    }
}
