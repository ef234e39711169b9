/// <summary>
/// Adds nothing to AppliedEffect; its constructor only loads the Wizard MagicAffinity localized
/// long and short texts and sets a sprite.
/// </summary>
public class WizardMagicAffinityEffect : AppliedEffect
{
	public WizardMagicAffinityEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Wizard_MagicAffinity");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Wizard_MagicAffinity");
		spriteNum = 13332;
	}
}
