/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the Priest GoodDrink localized long
/// and short texts and sets a sprite.
/// </summary>
public class PriestGoodDrinkEffect : AppliedEffect
{
	public PriestGoodDrinkEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Priest_GoodDrink");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Priest_GoodDrink");
		spriteNum = 13326;
	}
}
