/// <summary>
/// Adds nothing to AppliedEffect: the constructor loads the BloodMage PowerHungry texts and uses
/// the same sprite as the other BloodMage effects.
/// </summary>
public class BloodMagePowerHungryEffect : AppliedEffect
{
	public BloodMagePowerHungryEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_BloodMage_PowerHungry");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BloodMage_PowerHungry");
		spriteNum = 13337;
	}
}
