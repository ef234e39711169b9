/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the CorrosiveEffect localized long and
/// short texts and sets a sprite.
/// </summary>
public class CorrosiveEffect : AppliedEffect
{
	public CorrosiveEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_CorrosiveEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_CorrosiveEffect");
		spriteNum = 6149;
	}
}
