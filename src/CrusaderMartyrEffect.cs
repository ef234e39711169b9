/// <summary>
/// Adds nothing to AppliedEffect: the constructor loads the Crusader Martyr texts and sets the
/// sprite also used by CrusaderScarsEffect.
/// </summary>
public class CrusaderMartyrEffect : AppliedEffect
{
	public CrusaderMartyrEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Crusader_Martyr");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Crusader_Martyr");
		spriteNum = 13342;
	}
}
