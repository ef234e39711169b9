/// <summary>
/// Adds nothing to AppliedEffect: the constructor loads the Paladin HolyHands texts and sets the
/// sprite shared with PaladinHolyWorkEffect.
/// </summary>
public class PaladinHolyHandsEffect : AppliedEffect
{
	public PaladinHolyHandsEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Paladin_HolyHands");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Paladin_HolyHands");
		spriteNum = 13330;
	}
}
