/// <summary>
/// Adds nothing to AppliedEffect: the constructor loads the Crusader Scars texts and sets the
/// sprite also used by CrusaderMartyrEffect.
/// </summary>
public class CrusaderScarsEffect : AppliedEffect
{
	public CrusaderScarsEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Crusader_Scars");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Crusader_Scars");
		spriteNum = 13342;
	}
}
