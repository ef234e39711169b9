/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the DamageToManaEffect localized long
/// and short texts and sets a sprite.
/// </summary>
public class DamageToManaEffect : AppliedEffect
{
	public DamageToManaEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_DamageToManaEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_DamageToManaEffect");
		spriteNum = 6147;
	}
}
