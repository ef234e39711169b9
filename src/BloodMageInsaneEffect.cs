/// <summary>
/// Adds nothing to AppliedEffect: the constructor loads the BloodMage Insane texts and uses the
/// sprite shared by all three BloodMage effects.
/// </summary>
public class BloodMageInsaneEffect : AppliedEffect
{
	public BloodMageInsaneEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_BloodMage_Insane");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_BloodMage_Insane");
		spriteNum = 13337;
	}
}
