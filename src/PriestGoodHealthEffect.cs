/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the Priest GoodHealth localized long
/// and short texts and sets a sprite.
/// </summary>
public class PriestGoodHealthEffect : AppliedEffect
{
	public PriestGoodHealthEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Priest_GoodHealth");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Priest_GoodHealth");
		spriteNum = 13325;
	}
}
