/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the Monk HandToHand localized long and
/// short texts and sets a sprite.
/// </summary>
public class MonkHandToHandEffect : AppliedEffect
{
	public MonkHandToHandEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Monk_HandToHand");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Monk_HandToHand");
		spriteNum = 13328;
	}
}
