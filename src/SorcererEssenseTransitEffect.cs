/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the Sorcerer EssenseTransit localized
/// long and short texts and sets a sprite.
/// </summary>
public class SorcererEssenseTransitEffect : AppliedEffect
{
	public SorcererEssenseTransitEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Sorcerer_EssenseTransit");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Sorcerer_EssenseTransit");
		spriteNum = 13334;
	}
}
