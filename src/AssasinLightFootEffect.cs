/// <summary>
/// Adds nothing to AppliedEffect: the constructor only loads the Assassin LightFoot localized texts
/// and sets a sprite.
/// </summary>
public class AssasinLightFootEffect : AppliedEffect
{
	public AssasinLightFootEffect(EffectManager _effectManager) : base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_Assassin_LightFoot");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_Assassin_LightFoot");
		spriteNum = 13323;
	}
}
