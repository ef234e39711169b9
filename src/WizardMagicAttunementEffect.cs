/// <summary>
/// Adds nothing to AppliedEffect: the constructor loads the Wizard MagicAttunement texts and sets
/// the sprite shared with the Transmuter effects.
/// </summary>
public class WizardMagicAttunementEffect : AppliedEffect
{
	public WizardMagicAttunementEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Wizard_MagicAttunement");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Wizard_MagicAttunement");
		spriteNum = 13333;
	}
}
