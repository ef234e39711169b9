/// <summary>
/// Adds nothing to AppliedEffect: the constructor loads the Rogue Dexterous texts and sets the
/// sprite shared with RogueDangerousEffect.
/// </summary>
public class RogueDexterousEffect : AppliedEffect
{
	public RogueDexterousEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Rogue_Dexterous");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Rogue_Dexterous");
		spriteNum = 13322;
	}
}
