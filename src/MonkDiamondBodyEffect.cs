/// <summary>
/// Adds nothing to AppliedEffect: the constructor loads the Monk DiamondBody texts and sets the
/// sprite shared with MonkDisciplineEffect.
/// </summary>
public class MonkDiamondBodyEffect : AppliedEffect
{
	public MonkDiamondBodyEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Monk_DiamondBody");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Monk_DiamondBody");
		spriteNum = 13329;
	}
}
