/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the Gorgon AmethystStare localized
/// long and short texts and sets a sprite.
/// </summary>
public class GorgonAmethystStareEffect : AppliedEffect
{
	public GorgonAmethystStareEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Gorgon_AmethystStare");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Gorgon_AmethystStare");
		spriteNum = 13313;
	}
}
