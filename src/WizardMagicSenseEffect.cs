/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the Wizard MagicSense localized long
/// and short texts and sets a sprite.
/// </summary>
public class WizardMagicSenseEffect : AppliedEffect
{
	public WizardMagicSenseEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Wizard_MagicSense");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Wizard_MagicSense");
		spriteNum = 13331;
	}
}
