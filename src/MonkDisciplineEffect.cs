/// <summary>
/// Adds nothing to AppliedEffect: the constructor loads the Monk Discipline texts and sets the
/// sprite shared with MonkDiamondBodyEffect.
/// </summary>
public class MonkDisciplineEffect : AppliedEffect
{
	public MonkDisciplineEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Monk_Discipline");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Monk_Discipline");
		spriteNum = 13329;
	}
}
