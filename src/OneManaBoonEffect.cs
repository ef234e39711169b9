/// <summary>
/// Boon effect whose constructor sets a localized description and an icon sprite number.
/// </summary>
public class OneManaBoonEffect : AppliedEffect
{
    public OneManaBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonOneMana");
        spriteNum = 6162;
    }
}
