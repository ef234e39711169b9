/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the Vampire Undead localized long and
/// short texts and sets a sprite.
/// </summary>
public class VampireUndeadEffect : AppliedEffect
{
	public VampireUndeadEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Vampire_Undead");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Vampire_Undead");
		spriteNum = 13313;
	}
}
