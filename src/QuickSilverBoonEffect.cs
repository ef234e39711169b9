/// <summary>
/// Boon effect whose constructor sets a localized description and an icon sprite number.
/// </summary>
public class QuickSilverBoonEffect : AppliedEffect
{
    public QuickSilverBoonEffect(EffectManager _effectManager) : base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_BoonQuickSilver");
        spriteNum = 6169;
    }
}
