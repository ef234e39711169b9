/// <summary>
/// Adds nothing to AppliedEffect: the constructor loads the Paladin HolyWork texts and sets the
/// sprite shared with PaladinHolyHandsEffect.
/// </summary>
public class PaladinHolyWorkEffect : AppliedEffect
{
	public PaladinHolyWorkEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Paladin_HolyWork");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Paladin_HolyWork");
		spriteNum = 13330;
	}
}
