/// <summary>
/// Adds nothing to AppliedEffect: the constructor loads the Rogue Dangerous texts and sets the
/// sprite shared with RogueDexterousEffect.
/// </summary>
public class RogueDangerousEffect : AppliedEffect
{
	public RogueDangerousEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Rogue_Dangerous");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Rogue_Dangerous");
		spriteNum = 13322;
	}
}
