/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the Thief Stabber localized long and
/// short texts and sets a sprite.
/// </summary>
public class ThiefStabberEffect : AppliedEffect
{
	public ThiefStabberEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Thief_Stabber");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Thief_Stabber");
		spriteNum = 13319;
	}
}
