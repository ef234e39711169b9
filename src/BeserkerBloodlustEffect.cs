/// <summary>
/// Adds nothing to AppliedEffect; its constructor only loads the Berserker Bloodlust localized long
/// and short texts and sets a sprite.
/// </summary>
public class BeserkerBloodlustEffect : AppliedEffect
{
	public BeserkerBloodlustEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Berserker_Bloodlust");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Berserker_Bloodlust");
		spriteNum = 13315;
	}
}
