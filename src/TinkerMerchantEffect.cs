/// <summary>
/// Adds nothing to AppliedEffect: the constructor loads the Tinker Merchant texts and sets the
/// sprite shared with ThiefHoarderEffect.
/// </summary>
public class TinkerMerchantEffect : AppliedEffect
{
	public TinkerMerchantEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Tinker_Merchant");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Tinker_Merchant");
		spriteNum = 13320;
	}
}
