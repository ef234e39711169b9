/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the CowardlyEffect localized texts and
/// sets a sprite.
/// </summary>
public class CowardlyEffect : AppliedEffect
{
	public CowardlyEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_CowardlyEffect");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_CowardlyEffect");
		spriteNum = 6150;
	}
}
