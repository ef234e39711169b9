/// <summary>
/// Adds nothing to AppliedEffect: the constructor loads the BloodMage Sanguine texts and uses the
/// same sprite as the other BloodMage effects.
/// </summary>
public class BloodMageSanguineEffect : AppliedEffect
{
	public BloodMageSanguineEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_BloodMage_Sanguine");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BloodMage_Sanguine");
		spriteNum = 13337;
	}
}
