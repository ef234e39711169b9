/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the Berserker Mageslay localized texts
/// and sets a sprite.
/// </summary>
public class BeserkerMageslayEffect : AppliedEffect
{
	public BeserkerMageslayEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Berserker_Mageslay");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Berserker_Mageslay");
		spriteNum = 13316;
	}
}
