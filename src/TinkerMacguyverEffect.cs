/// <summary>
/// Adds nothing to AppliedEffect: the constructor loads the Tinker Macguyver texts and sets the
/// sprite shared with the BloodMage effects.
/// </summary>
public class TinkerMacguyverEffect : AppliedEffect
{
	public TinkerMacguyverEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Tinker_Macguyver");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Tinker_Macguyver");
		spriteNum = 13337;
	}
}
