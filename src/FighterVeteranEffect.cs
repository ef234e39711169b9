/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the Fighter Veteran localized long and
/// short texts and sets a sprite.
/// </summary>
public class FighterVeteranEffect : AppliedEffect
{
	public FighterVeteranEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Fighter_Veteran");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Fighter_Veteran");
		spriteNum = 13314;
	}
}
