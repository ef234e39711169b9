/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the DamageDecayEffect localized long
/// and short texts and sets a sprite.
/// </summary>
public class DamageDecayEffect : AppliedEffect
{
	public DamageDecayEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_DamageDecayEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_DamageDecayEffect");
		spriteNum = 6177;
	}
}
