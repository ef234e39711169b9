/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the Vampire Damned localized long and
/// short texts and sets a sprite.
/// </summary>
public class VampireDamnedEffect : AppliedEffect
{
	public VampireDamnedEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Vampire_Damned");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Vampire_Damned");
		spriteNum = 13313;
	}
}
