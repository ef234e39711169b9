/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the Fighter Instincts localized long
/// and short texts and sets a sprite.
/// </summary>
public class FighterInstinctsEffect : AppliedEffect
{
	public FighterInstinctsEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Fighter_Instincts");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Fighter_Instincts");
		spriteNum = 13313;
	}
}
