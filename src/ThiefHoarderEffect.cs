/// <summary>
/// Adds nothing to AppliedEffect: the constructor loads the Thief Hoarder texts and sets the sprite
/// shared with TinkerMerchantEffect.
/// </summary>
public class ThiefHoarderEffect : AppliedEffect
{
	public ThiefHoarderEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Thief_Hoarder");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Thief_Hoarder");
		spriteNum = 13320;
	}
}
