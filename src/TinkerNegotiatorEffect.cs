/// <summary>
/// Adds nothing to AppliedEffect: the constructor loads the Tinker Negotiator texts and sets the
/// sprite shared with MonkHandToHandEffect.
/// </summary>
public class TinkerNegotiatorEffect : AppliedEffect
{
	public TinkerNegotiatorEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Tinker_Negotiator");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Tinker_Negotiator");
		spriteNum = 13328;
	}
}
