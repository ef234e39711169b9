/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the Gorgon SapphireLocks localized
/// long and short texts and sets a sprite.
/// </summary>
public class GorgonSapphireLocksEffect : AppliedEffect
{
	public GorgonSapphireLocksEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Gorgon_SapphireLocks");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Gorgon_SapphireLocks");
		spriteNum = 13313;
	}
}
