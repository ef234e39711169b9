/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the Vampire Thirst localized long and
/// short texts and sets a sprite.
/// </summary>
public class VampireThirstEffect : AppliedEffect
{
	public VampireThirstEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Vampire_Thirst");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Vampire_Thirst");
		spriteNum = 13313;
	}
}
