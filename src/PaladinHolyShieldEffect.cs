/// <summary>
/// Adds nothing to AppliedEffect: the constructor loads the Paladin HolyShield texts and sets the
/// sprite also used by WarlordDefiantEffect.
/// </summary>
public class PaladinHolyShieldEffect : AppliedEffect
{
	public PaladinHolyShieldEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Paladin_HolyShield");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Paladin_HolyShield");
		spriteNum = 6153;
	}
}
