/// <summary>
/// Adds nothing to AppliedEffect: the constructor loads the Warlord Defiant texts and sets the
/// sprite also used by PaladinHolyShieldEffect.
/// </summary>
public class WarlordDefiantEffect : AppliedEffect
{
	public WarlordDefiantEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Warlord_Defiant");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Warlord_Defiant");
		spriteNum = 6153;
	}
}
