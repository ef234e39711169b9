/// <summary>
/// Boon effect whose constructor only sets a localized description and an icon sprite number.
/// </summary>
public class ADealIsADealBoonEffect : AppliedEffect
{

    public ADealIsADealBoonEffect(EffectManager _effectManager)
        : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonADealisADeal");
        spriteNum = 6174;
    }
}
