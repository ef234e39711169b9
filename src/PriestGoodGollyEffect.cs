/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the Priest GoodGolly localized long
/// and short texts and sets a sprite.
/// </summary>
public class PriestGoodGollyEffect : AppliedEffect
{
	public PriestGoodGollyEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Priest_GoodGolly");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Priest_GoodGolly");
		spriteNum = 13327;
	}
}
