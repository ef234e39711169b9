/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the Sorcerer ManaShield localized long
/// and short texts and sets a sprite.
/// </summary>
public class SorcererManaShieldEffect : AppliedEffect
{
	public SorcererManaShieldEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Sorcerer_ManaShield");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Sorcerer_ManaShield");
		spriteNum = 13336;
	}
}
