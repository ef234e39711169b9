/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the Fighter PitDog localized long and
/// short texts and sets a sprite.
/// </summary>
public class FighterPitDogEffect : AppliedEffect
{
	public FighterPitDogEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Fighter_PitDog");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Fighter_PitDog");
		spriteNum = 13313;
	}
}
