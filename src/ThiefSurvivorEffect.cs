/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the Thief Survivor localized long and
/// short texts and sets a sprite.
/// </summary>
public class ThiefSurvivorEffect : AppliedEffect
{
	public ThiefSurvivorEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Thief_Survivor");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Thief_Survivor");
		spriteNum = 13321;
	}
}
